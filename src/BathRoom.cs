/*
 * Implements a two-step next button. The first press slides row to local x 1.8 over one second,
 * hides the bubbles, removes the glow and shows handuk when the slide ends. The second press
 * switches to the MakeUp scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BathRoom : Scene {
    private bool hasdone;
    public GameObject row;
    public GameObject handuk;
    public GameObject glowBtn;
    public GameObject parentBubble;
    public override void HandleClick (string id, string value)
    {
        switch (id)
        {
            case "next":
                if (hasdone == false)
                {
                    LeanTween.moveLocalX(row, 1.8f, 1f).setEaseInExpo();
                    // Waits the same one second as the tween, so handuk appears as the row stops.
                    StartCoroutine(waitingMove(1f));

                    hasdone = true;

                    parentBubble.SetActive(false);

                    Destroy(glowBtn);
                }
                else
                {
                    SceneSwitchR.To("MakeUp");
                }
                Resound.PlaySFX("click");
                break;
        }
    }

    IEnumerator waitingMove(float v)
    {
        yield return new WaitForSeconds(v);
        handuk.SetActive(true);
    }
}
