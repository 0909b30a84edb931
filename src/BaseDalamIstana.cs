/*
 * Drives the palace scene. On start it reapplies the saved outfit to charaModels and loops a
 * tutorial finger animation. It also takes screenshots with the UI slid out of view. HideAllIcon
 * moves the buttons off screen and calls TakeScreenshot when the last slide ends, while a
 * coroutine slides them back. The ScreenshotManager events, subscribed while the component is
 * enabled, only log progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseDalamIstana : Scene
{
    public Models charaModels;

    public GameObject tutorJari;
    public float targetHandX, targetHandY;
    Vector2 originPosJari;
    public Texture2D texture;
    public GameObject btn_next,btn_SS;
    // Start is called before the first frame update
    void Start()
    {
        charaModels.LoadDataResource();
        // The start position must be captured before the loop begins, because Repeatable snaps the
        // finger back to it.
        originPosJari = tutorJari.transform.localPosition;
        
        ScaleLow();
    }

    private void ScaleLow(){
        LeanTween.scale(tutorJari,new Vector2(0.6f,0.6f),0.5f).setOnComplete(DragTotarget);
    }
    private void DragTotarget()
    {
        LeanTween.moveLocal(tutorJari,new Vector2(targetHandX,targetHandY),0.5f).setOnComplete(Repeatable);
    }

    /// <summary>
    /// Closes the loop: it snaps scale to 0.75 and position to origin instantly, then ScaleLow
    /// starts again, so the 0.5 s shrink plus 0.5 s drag repeats with no end.
    /// </summary>
    private void Repeatable(){
        LeanTween.scale(tutorJari,new Vector2(0.75f,0.75f),0f).setOnComplete(ScaleLow);
        LeanTween.moveLocal(tutorJari,originPosJari,0f);
    }


	public override void HandleClick(string id, string value)
	{
        switch(id){
            case "Finish":
            SceneSwitchR.To("Home",true);Resound.PlaySFX("click",false);
            break;
        }
    }
    //Ss;
    public void ScreenShootActive(){
        HideAllIcon();
    }

     void HideAllIcon(){ 
        GameObject options = GameObject.Find("ParentOption");

        //sembunyikan semua
        LeanTween.moveX(options.GetComponent<RectTransform>(), 110, 0.2f);
        LeanTween.moveX(btn_next.GetComponent<RectTransform>(), 110, 0.2f);
        // Only this slide triggers the capture, at about 0.2 s. UnhideAllBtt brings the buttons
        // back at 0.5 s, after the capture has been requested.
        LeanTween.moveX(btn_SS.GetComponent<RectTransform>(), -110, 0.2f).setOnComplete(TakeScreenshot);
        StartCoroutine(UnhideAllBtt(0.5f));
        
    }

    System.Collections.IEnumerator UnhideAllBtt(float delay)
    {
        yield return new WaitForSeconds(delay);
        GameObject options = GameObject.Find("ParentOption");
        LeanTween.moveX(options.GetComponent<RectTransform>(), -110, 0.2f);
        LeanTween.moveX(btn_next.GetComponent<RectTransform>(), -110, 0.2f);
        LeanTween.moveX(btn_SS.GetComponent<RectTransform>(), 110, 0.2f);

    }

     /// <summary>
     /// Subscriptions are paired with OnDisable so the static events stop calling this component
     /// once it is disabled.
     /// </summary>
     void OnEnable()
    {
        // Subscribe event delegates when script in enabled
        ScreenshotManager.OnScreenshotTaken += ScreenshotTaken;
        ScreenshotManager.OnScreenshotSaved += ScreenshotSaved;
        ScreenshotManager.OnImageSaved += ImageSaved;
    }

    void OnDisable()
    {
        // Unsubscribe event delegates when script in disabled
        ScreenshotManager.OnScreenshotTaken -= ScreenshotTaken;
        ScreenshotManager.OnScreenshotSaved -= ScreenshotSaved;
        ScreenshotManager.OnImageSaved -= ImageSaved;
    }

    public void TakeScreenshot()
    {
        // Take screenshot using ScreenshotManager class (make sure its' initialized already in the scene)
        ScreenshotManager.SaveScreenshot("princess","PrincessJamanow", "jpg");
    }

    void ScreenshotTaken(Texture2D image)
    {
        Debug.Log("\nScreenshot has been taken and is now saving...");
    }

    void ScreenshotSaved(string path)
    {
        Debug.Log("\nScreenshot finished saving to " + path);
    }

    void ImageSaved(string path)
    {
        Debug.Log("\n" + texture.name + " finished saving to " + path);
    }
}
