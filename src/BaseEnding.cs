/*
 * Plays the scripted ending as a chain of tween callbacks and coroutines. The princess walks
 * forward while the camera zooms out, a carriage arrives, she boards and it leaves, and then the
 * scene switches to DalamIstana. Each step starts the next on completion, so the sequence lasts
 * about 22 seconds (8 + 1 + 5 + 0.5 + 2.5 + 5).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseEnding : Scene
{
    public GameObject princess;
    public Models model;
    public Animator animprincess,animHorse;
    public GameObject keretaKencana;
    bool Walk;

    public GameObject cameras;
    
    // Start is called before the first frame update
    void Start()
    {
        PrincessWalk();
        LeanTween.scale(princess,new Vector2(0.3f,0.3f),8f).setOnComplete(StopWalk);
        LeanTween.moveLocalY(princess,-3f,8f);
        //Camera zoom out;
        LeanTween.move(cameras,new Vector2(0,0f),8.5f);
        // Tweens the orthographic size from 2.3 to 5 over 8.5 s through UpdateValue, which runs
        // slightly longer than the 8 s walk.
        LeanTween.value( cameras, UpdateValue,2.3f,5f,8.5f);
        model.LoadDataResource();
        }


     void UpdateValue(float val) {
        cameras.GetComponent<Camera>().orthographicSize=val;
    }
    public void PrincessWalk(){
        animprincess.Play("princess jalan");
        
    }

    void StopWalk(){
        Walk=true;
         animprincess.Play("princess idle");
        keretaKencana.SetActive(true);
        animHorse.Play("OrderHorse");
        StartCoroutine(NungguKereta(1f));
        
    }

     System.Collections.IEnumerator NungguKereta(float v){
        yield return new WaitForSeconds(v);
         animHorse.Play("kuda jalan 2");
         Resound.PlaySFX("walkHorse", true);
		LeanTween.moveLocal(keretaKencana, new Vector2(7,-2.3f), 5f).setOnComplete(Horsecarriage);
    }

    void Horsecarriage()
    {
        animHorse.Play("idle");
        // The walking sound is started looping, so each leg of the trip stops it explicitly, here
        // and in Sudahpergi.
        Resound.StopSFX("walkHorse");
        StartCoroutine(RideCarriage(0.5f));
    }

    System.Collections.IEnumerator RideCarriage(float v){
        yield return new WaitForSeconds(v);
        animHorse.Play("orang pala muncul");
        LeanTween.moveLocalY(princess, -1.5f, 0.5f);
        // Scales her height to 0 over 0.5 s; CarriageGo later deactivates her.
        LeanTween.scaleY(princess, 0, 0.5f);
        StartCoroutine(CarriageGo(2.5f));
    }

    System.Collections.IEnumerator CarriageGo(float v){
        yield return new WaitForSeconds(v);
        animHorse.Play("kuda jalan 3");
        Resound.PlaySFX("walkHorse", true);
        princess.SetActive(false);
         LeanTween.moveLocalX(keretaKencana, 21, 5f).setOnComplete(Sudahpergi);
    
    }

    void Sudahpergi(){
        SceneSwitchR.To("DalamIstana",false);
        Resound.StopSFX("walkHorse");
    }

}
