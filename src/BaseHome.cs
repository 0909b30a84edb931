/*
 * Runs a title screen. On Start it calls Resound and Savegam, then after 2.2 seconds starts an
 * endless pulse on the start button: two LeanTween scale tweens, each starting the other from its
 * completion callback. HandleClick, an override of Scene, dispatches by id. Play spawns a star
 * effect at the pointer and switches scene half a second later, Credit and CloseCredit scale a
 * pop-up in and out, and the other ids act at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BaseHome : Scene {
    [SerializeField]
    private GameObject popUpCredit;
    private GameObject tempGo;
    public GameObject startBtn;
    private void Start()
    {
        Resound.PlayMusic("gameplay");
        Savegam.reset();
        // Invoke finds PopInStart by its name string, so renaming that method silently stops the
        // pulse from ever starting.
        Invoke("PopInStart", 2.2f);
    }
    void PopInStart()
    {
        LeanTween.scale(startBtn.GetComponent<RectTransform>(), new Vector2(0.75f, 0.75f), 0.5f).setOnComplete(BackToNormaly);
    }
    void BackToNormaly()
    {
        LeanTween.scale(startBtn.GetComponent<RectTransform>(), new Vector2(0.7f, 0.7f), 0.5f).setOnComplete(PopInStart);
    }
    public override void HandleClick (string id, string value) {
		switch (id)
        {
            case "Play":

                SpawningStars();

                StartCoroutine(GotoNextScene(0.5f));
                Resound.PlaySFX("click");
                break;
            case "Credit":

                // Scale is zeroed before the tween so the pop-up always grows from nothing, even
                // when it is opened again.
                popUpCredit.transform.localScale = Vector3.zero;
                RezTween.ScaleTo(popUpCredit, 1f, 1.3f, new string[] { "ease:backOut" });

                Resound.PlaySFX("click");
                popUpCredit.SetActive(true);
                    break;
            case "CloseCredit":
                    // The pop-up is deactivated only in onCompleteTween, after the shrink ends, so
                    // it stays visible while it animates out.
                    RezTween.ScaleTo(popUpCredit, 0.5f, 0f, new string[] { "ease:backIn" }).OnComplete = onCompleteTween;
                Resound.PlaySFX("click");
                break;
            case "Moregame":
                Resound.PlaySFX("click");
                JalmevanAPI.ShowMoreGames();
                break;
            case "ShortCut":
                SceneSwitchR.To("DalamIstana");
                break;
        }
	}
    IEnumerator GotoNextScene(float v)
    {
        yield return new WaitForSeconds(v);
        SceneSwitchR.To("WakeUP");
    }
    void onCompleteTween()
    {
        popUpCredit.SetActive(false);
    }
    void SpawningStars()
    {
        Vector2 runtimeCoor = new Vector2(0, 0);
        print(runtimeCoor);
        runtimeCoor = Input.mousePosition;
        // The world point is kept in a Vector2, dropping z, and moveLocal with duration 0 places
        // the effect there at once.
        runtimeCoor = Camera.main.ScreenToWorldPoint(runtimeCoor);
        tempGo = Instantiate(Resources.Load<GameObject>("Prefab/SOmobileFX_starsBig"));
        LeanTween.moveLocal(tempGo, runtimeCoor,0);
        print(runtimeCoor);
    }
}
