/*
 * Drives one draggable bath tool sprite whose behaviour is chosen by the tool code passed to Drag.
 * While held, it raises its sorting order and places a guide arrow; for the shower it also starts
 * looping sound and water. Physics contact with objects tagged "Head", "badan" or "bubble" sets
 * flags on Reg, asks TutorMandi on the "SceneManager" object to run CheckList, spawns or removes
 * shampoo bubbles, and plays character animations. Unclicked restores position, layer and
 * rotation. idTools is never cleared here, so the last Drag code keeps selecting the collision
 * branches until the next Drag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DragToolBath : MonoBehaviour
{
    public Animator animChara;
    /// <summary>
    /// Captured in Start so Unclicked can tween back to this world position and restore this
    /// sorting order.
    /// </summary>
    private Vector3 originalPos;
    private int originalLayer;
    private string idTools;
    /// <summary>
    /// True only between Drag and Unclicked; the bubble-rinse, shower, brush and towel contact
    /// branches require it.
    /// </summary>
    private bool Dragged;
    private GameObject tempGo;
    public GameObject bubbleShampoo;
    public GameObject parentBubble;
    public GameObject water;
    public GameObject wetHair;
    public GameObject handukInhead;
    /// <summary>
    /// Set when the held shower first touches the head; on release it decides whether the wet-hair
    /// overlay stays on.
    /// </summary>
    private bool rambutbasah;
    public GameObject Arrow;
    public GameObject Glows;
    public GameObject glowBtn;
    public Text textBox;
    private GameObject scenemanager;
    /// <summary>
    /// Each timer accumulates contact time for its tool; on reaching 0.3 s it spawns one bubble and
    /// starts again from zero.
    /// </summary>
    private float timerShampoo = 0f;
    private float timerSoap = 0f;
    private bool spawnBusa;

    void Start()
    {
        originalPos = gameObject.transform.position;
        originalLayer = gameObject.GetComponent<SpriteRenderer>().sortingOrder;
        scenemanager = GameObject.Find("SceneManager");
        // Runs TutorMandi's check once as the tool appears.
        scenemanager.GetComponent<TutorMandi>().CheckList();
    }

    public void Drag(string code)
    {
        idTools = code;
        Dragged = true;
        // Sorting order 20 draws the held tool above sprites with a lower order.
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 20;

        Arrow.SetActive(true);
        // Zero-duration tweens snap the arrow into place; this default spot is replaced below for
        // the brush and soap.
        LeanTween.moveLocal(Arrow, new Vector2(-0.9f, 1.26f), 0);

        if (code == "shower")
        {
            Resound.PlaySFX("shower", true);
            water.SetActive(true);
        }

        if (code == "sikat")
        {
            LeanTween.rotateZ(gameObject, 90, 0.2f);
            animChara.Play("princess gigi buka");
            LeanTween.moveLocal(Arrow, new Vector2(-0.9f, -1.21f), 0);
        }
        if (code == "sabun")
        {
            LeanTween.moveLocal(Arrow, new Vector2(-0.9f, -0.41f), 0);
        }
        Glows.SetActive(false);
    }

    public void Unclicked()
    {
        Arrow.SetActive(false);
        Glows.SetActive(true);
        LeanTween.move(gameObject, originalPos, 0.2f);
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = originalLayer;
        Dragged = false;
        animChara.Play("princess idle mandi");

        if (idTools == "shower")
        {
            Resound.StopSFX("shower");
            LeanTween.move(gameObject, originalPos, 0.2f);
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = originalLayer;
            water.SetActive(false);

            // A head contact during this drag or an earlier one leaves the hair overlay on;
            // otherwise it is switched off.
            if (rambutbasah)
            {
                animChara.Play("airNempel");
                wetHair.SetActive(true);
            }
            else
            {
                wetHair.SetActive(false);
            }
        }

        LeanTween.rotateZ(gameObject, 0, 0.2f);
    }

    public void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Head" && idTools == "shampoo")
        {
            // Time.deltaTime inside a physics callback equals the fixed step, so with a 0.02 s
            // step about fifteen stay callbacks reach 0.3 s and trigger one bubble.
            timerShampoo += Time.deltaTime;

            if(timerShampoo >= 0.3f)
            {
                StartCoroutine(ShampooOn());
                Resound.PlaySFX("bubble 2", false);

                timerShampoo = 0f;
            }

            // Reg.shampoo is set and CheckList is called on every stay callback of contact, not
            // only when a bubble spawns.
            if (idTools == "shampoo")
            {
                Reg.shampoo = true;
                scenemanager.GetComponent<TutorMandi>().CheckList();
            }
            Arrow.SetActive(false);
        }

        if (col.gameObject.tag == "badan" && idTools == "sabun")
        {
            timerSoap += Time.deltaTime;

            if (timerSoap >= 0.3f)
            {
                textBox.text = "callSAbun";
                StartCoroutine(ShampooOn());
                Resound.PlaySFX("bubble 2", false);

                timerSoap = 0f;
            }

            if (idTools == "sabun")
            {
                Reg.soap = true;
                scenemanager.GetComponent<TutorMandi>().CheckList();
            }
            Arrow.SetActive(false);
        }

        // The shower held over a bubble rinses it off.
        if (col.gameObject.tag == "bubble" && idTools == "shower" && Dragged == true)
        {
            Destroy(col.gameObject);
        }
    }

    public void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Head" && Dragged == true && idTools == "shower")
        {
            Reg.shower = true;
            scenemanager.GetComponent<TutorMandi>().CheckList();
            animChara.Play("airNgalir");
            rambutbasah = true;
        }

        if (col.gameObject.tag == "Head" && Dragged == true && idTools == "sikat")
        {
            animChara.Play("princess sikat berbusa");
            Resound.PlaySFX("brush", false);
            // The flag guard notifies TutorMandi only on the first brushing; later touches still
            // animate and play sound.
            if (Reg.sikat == false)
            {
                Reg.sikat = true;
                scenemanager.GetComponent<TutorMandi>().CheckList();
            }
        }

        if (col.gameObject.tag == "Head" && Dragged == true && idTools == "handuk")
        {
            animChara.Play("airhilang");
            handukInhead.SetActive(true);
            // Destroy is deferred to the end of the frame, so Arrow is still a valid object when
            // it is hidden below.
            Destroy(gameObject);
            Destroy(Arrow);
            glowBtn.SetActive(true);
        }
        Arrow.SetActive(false);
    }

    /// <summary>
    /// Waits 0.2 s before spawning; leaving contact cancels the wait through StopAllCoroutines in
    /// OnCollisionExit2D, so no bubble appears.
    /// </summary>
    IEnumerator ShampooOn()
    {
        yield return new WaitForSeconds(0.2f);

        GameObject[] Busa = GameObject.FindGameObjectsWithTag("bubble");

        Reg.valueBuble = Busa.Length;

        // The count covers every bubble-tagged object in the scene; at exactly 15 one more still
        // spawns, giving 16.
        if (Reg.valueBuble <= 15)
        {
            tempGo = Instantiate(bubbleShampoo, new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y), Quaternion.identity);
            // With worldPositionStays false, the tool's world x and y become local coordinates
            // under parentBubble.
            tempGo.transform.SetParent(parentBubble.transform, false);
        }
    }

    void OnCollisionExit2D(Collision2D coll)
    {
        // Stops every running coroutine on this component, which here can only be ShampooOn waits,
        // when contact with any collider ends.
        StopAllCoroutines();
    }
}
