/*
 * Runs a wake-up scene with two one-time tasks, the lamp and the blanket, each guarded by its own
 * flag. Doing a task hides the ControlJari hint, plays a character animation, spawns the
 * Prefab/Stars effect at a fixed spot, and calls CheckComplete. CheckComplete reactivates
 * ControlJari while either task is undone and moves it to a fixed spot for each finished flag.
 * Once both flags are set, the next button appears; the Finish id switches to the CleanBed scene.
 */
using UnityEngine;

public class BaseWakeUP : Scene {
    /// <summary>
    /// Starts empty and is set just before each GetPrefab call, so GetSprite and GetPrefab load
    /// whatever path was set last.
    /// </summary>
    private string ASSET_LOCATION = string.Empty;
    public GameObject cahayaLampu;
    public GameObject selimutTetangga;
    private bool lampuMati;
    private bool tarikSelimut;
    public GameObject ControlJari;
    public GameObject btn_next;
    public Animator animChara;
    public GameObject stars;
    private GameObject tempGo;

    public Sprite GetSprite()
    {
        return Resources.Load<Sprite>(ASSET_LOCATION);
    }

    public GameObject GetPrefab()
    {
        return Resources.Load<GameObject>(ASSET_LOCATION);
    }
    void Start () {
        CheckComplete();
    }
    public override void HandleClick (string id, string value)
    {
        switch (id)
        {
            case "lamp":
                    if (lampuMati == false)
                    {
                        cahayaLampu.SetActive(true);
                        // Find searches the scene by name on this single pass; the branch is
                        // guarded by lampuMati, so the lookup and Destroy happen once.
                        GameObject gelap = GameObject.Find("Gelap");
                        Destroy(gelap);
                        ControlJari.SetActive(false);
                        lampuMati = true;
                        animChara.Play("princess nguap");
                        CheckComplete();

                        ASSET_LOCATION = "Prefab/Stars";
                        tempGo = Instantiate(GetPrefab());
                        LeanTween.moveLocal(tempGo, new Vector2(-4.8f,1.92f),0);
                    Resound.PlaySFX("Lamp");
                }
                break;
            case "Selimut":
                    if (tarikSelimut == false)
                    {
                        LeanTween.moveLocalY(selimutTetangga,-6.5f,0.5f).setEaseInBack();
                        tarikSelimut = true;
                        ControlJari.SetActive(false);
                        animChara.Play("princess idle melekan");
                        CheckComplete();

                        ASSET_LOCATION = "Prefab/Stars";
                        tempGo = Instantiate(GetPrefab());
                        LeanTween.moveLocal(tempGo, new Vector2(0f, -3f), 0);
                    Resound.PlaySFX("selimut");
                }
                break;
            case "Finish":
                SceneSwitchR.To("CleanBed");
                Resound.PlaySFX("click");
                break;
        }
    }
    /// <summary>
    /// The checks run in order, so when both flags are set, the lampuMati move to (-40, -254) is
    /// the last one applied.
    /// </summary>
    void CheckComplete()
    {
        if (tarikSelimut == false)
        {
            ControlJari.SetActive(true);
        }
        else if (tarikSelimut == true)
        {
            LeanTween.moveLocal(ControlJari, new Vector2(-380, 100), 0);
        }
        if (lampuMati == false)
        {
            ControlJari.SetActive(true);
        }
        else if (lampuMati == true)
        {
            LeanTween.moveLocal(ControlJari, new Vector2(-40, -254), 0);
        }
        // CheckComplete runs after the task animation in HandleClick, so "princess kaget" replaces
        // it on the second finished task.
        if (tarikSelimut == true && lampuMati == true)
        {
            btn_next.SetActive(true);
            animChara.Play("princess kaget");
        }
    }
}
