/*
 * Pulses the object forever between sizeScale and its starting scale, each half taking timers
 * seconds. originScale is captured right after the first tween starts, before HideCircle needs it.
 */
using UnityEngine;

public class RingScale : MonoBehaviour
{

    public float  sizeScale;
    Vector2 originScale;
    public float timers;

    // Start is called before the first frame update
    void Start()
    {
        TutorClick();
        originScale = gameObject.transform.localScale;
    }

    public void TutorClick()
    {
        		ShowCircle();
    }

    private void ShowCircle()
    {
        LeanTween.scale(gameObject,new Vector2(sizeScale,sizeScale),timers).setOnComplete(HideCircle);
    }

    private void HideCircle()
    {
        LeanTween.scale(gameObject, originScale, timers).setOnComplete(TutorClick);
    }
}
