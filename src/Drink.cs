/*
 * Handles a cup the player drags to the character's mouth. The drink starts only after release,
 * while the cup still touches an object tagged "Mulut" and has not begun returning home. Unclicked
 * schedules the return after 0.3 s. If StartDrink runs in that gap, it hides the cup, empties its
 * contents sprite and picks an animation from that sprite's name; FinishDrink shows the cup again
 * 4 s later. Three flags coordinate this: Dragged, lagibalik while the return tween runs, and
 * readyToDestroy to cancel the return.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Drink : MonoBehaviour
{
    Vector3 originalPos;
    GameObject tempGO;
    public Animator animChara;

    string nameDrink;
    private bool Dragged;
    private bool lagibalik;
    private bool readyToDestroy;
    public GameObject contain;
    public GameObject glowBtn;
    public GameObject arrowTutor;
    public GameObject shine;

    // Start is called before the first frame update
    void Start()
    {
        originalPos = this.gameObject.transform.position;
    }

    public void Drag(string idDrink)
    {
        Dragged = true;
        readyToDestroy = false;
        // The tutorial arrow appears only when the cup has a contents sprite to drink.
        if (contain.GetComponent<SpriteRenderer>().sprite != null)
        {
            arrowTutor.SetActive(true);
        }
        shine.SetActive(false);

        // Spawns a starsChange effect and moves it to the cup's local coordinates with a
        // zero-duration tween.
        tempGO = Instantiate(Resources.Load<GameObject>("Prefab/starsChange"));
        LeanTween.moveLocal(tempGO, new Vector3(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y), 0);
    }

    public void Unclicked()
    {
        arrowTutor.SetActive(false);
        StartCoroutine(ReturnPosition());
        Dragged = false;
    }

    IEnumerator ReturnPosition()
    {
        yield return new WaitForSeconds(0.3f);
        // readyToDestroy is true when StartDrink ran during the 0.3 s wait, so the cup is not
        // tweened back.
        if (readyToDestroy == false)
        {
            lagibalik = true;
            LeanTween.move(this.gameObject, originalPos, 0.2f).setOnComplete(resetValue);
        }

        if (contain.GetComponent<SpriteRenderer>().sprite != null)
        {
            shine.SetActive(true);
        }
    }

    void resetValue()
    {
        lagibalik = false;
    }

    public void OnCollisionStay2D(Collision2D col)
    {
        if (contain.GetComponent<SpriteRenderer>().sprite != null)
        {
            nameDrink = contain.GetComponent<SpriteRenderer>().sprite.name;

            if (lagibalik == true)
            {
                return;
            }

            // Requiring Dragged to be false means contact counts only after release, in the window
            // before the return tween starts.
            if (col.gameObject.tag == "Mulut" && Dragged == false && nameDrink != string.Empty)
            {
                tempGO = col.gameObject;
                StartDrink();
            }
        }
    }

    void StartDrink()
    {
        readyToDestroy = true;
        // Deactivating the object also stops its running coroutines, including a pending
        // ReturnPosition.
        this.gameObject.SetActive(false);
        contain.GetComponent<SpriteRenderer>().sprite = null;
        PlayAnimDrink();
        Invoke("FinishDrink", 4f);
        LeanTween.move(this.gameObject, originalPos, 0);
        nameDrink = string.Empty;
        Reg.hasDrink = true;
    }

    void PlayAnimDrink()
    {
        // Expects contents sprites named "1" to "4"; any other name plays no animation but still
        // lights the button.
        switch (nameDrink)
        {
            case "1":
                animChara.Play("coklat");
                break;
            case "2":
                animChara.Play("jeruk");
                break;
            case "3":
                animChara.Play("strowberry");
                break;
            case "4":
                animChara.Play("vanila");
                break;
        }
        glowBtn.SetActive(true);
        arrowTutor.SetActive(false);
    }

    public void FinishDrink()
    {
        this.gameObject.SetActive(true);
        readyToDestroy = false;
        animChara.Play("princess idle");
    }
}
