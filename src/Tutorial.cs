/*
 * Plays looping hint animations on its object through LeanTween completion callbacks. TutorClick
 * scales the object to 1, then repeatedly grows and fades circle and resets it to scale 0 at full
 * alpha. TutorDrag stores a target and repeatedly moves there over one second, then snaps back to
 * (xOri, yOri) locally at scale 1.3.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
    public float xOri;
    public float yOri;
    public float xTarget;
    public float YTarget;

    public float duration;
    public int tutorialCounter;

    public GameObject circle;

    public void TutorClick()
    {
        LeanTween.scale(gameObject,new Vector2(1f,1f),0.5f).setOnComplete(ShowCircle);
    }
    void ShowCircle()
    {
        LeanTween.scale(circle, new Vector2(.2f, .2f), 0.5f).setOnComplete(HideCircle);
        LeanTween.alpha(circle, 0f, 0.5f);
    }
    void HideCircle()
    {
        LeanTween.scale(circle, new Vector2(0f, 0f), 0f).setOnComplete(TutorClick);
        LeanTween.alpha(circle, 1f, 0f);
    }
    
    public void TutorDrag(float xpos, float ypos)
    {
        xTarget = xpos;
        YTarget = ypos;
        startDrag();
    }
    void startDrag()
    {
        // xTarget and YTarget are world coordinates for move, while xOri and yOri are local ones
        // used by moveLocal in BackNormal.
        LeanTween.move(gameObject, new Vector2(xTarget, YTarget), 1f).setOnComplete(BackNormal);
        LeanTween.scale(gameObject, new Vector2(1f, 1f), .5f);
        
        
    }
    void BackNormal()
    {
        LeanTween.scale(gameObject, new Vector2(1.3f, 1.3f), 0f).setOnComplete(startDrag);
        LeanTween.moveLocal(gameObject, new Vector2(xOri, yOri), 0f);
        
        
    }

    
}
