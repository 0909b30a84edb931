using UnityEngine;

/// <summary>
/// Slides the object to x = -40 over 100 seconds, snaps back to x = 20, and repeats forever.
/// </summary>
public class MoveAwan : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GerakinAwan();
    }
    void GerakinAwan() {
        LeanTween.moveLocalX(gameObject,-40,100f).setOnComplete(ReturnAwan);
    }
    void ReturnAwan() {
        LeanTween.moveLocalX(gameObject,20,0).setOnComplete(GerakinAwan);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
