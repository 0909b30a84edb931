/*
 * Acts as a shampoo hand. While dragged and touching an object tagged Head, each half second of
 * contact starts a coroutine that spawns a bubble after a further half second, while no more than
 * 30 bubble-tagged objects exist. JariScale slides the hand into place, then loops a
 * shrink-and-snap-back through completion callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tangan : MonoBehaviour {
    public GameObject bubbleShampoo;
    private GameObject tempGo;
    private bool dragged;
    private bool sudahkena;
    private float timer = 0f;

    private bool spawnBusa;

    public void JariScale()
    {
        LeanTween.moveLocal(gameObject, new Vector2(5.3f, -0.3f), 0.5f).setOnComplete(ScaleActive);

    }
    void ScaleActive()
    {
        LeanTween.scale(gameObject, new Vector2(0.6f, 0.6f), 1f).setOnComplete(RebackScale);
    }
    void RebackScale()
    {
        LeanTween.scale(gameObject, new Vector2(0.8f, 0.8f), 0f).setOnComplete(ScaleActive);
    }
    public void DraggedCursor()
    {
        dragged = true;
        

        LeanTween.rotateZ(gameObject, 0, 0);
    }
    public void UnDraggedCursor()
    {
        dragged = false;
        
    }
    public void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "Head")
        {
            if (dragged == true)
            {
                // Time counts only while dragged, and exit does not reset it, so partial contact
                // time carries over to the next touch.
                timer += Time.deltaTime;

                if (timer >= 0.5f)
                {
                    
                    StartCoroutine(ShampooOn());
                    timer = 0;
                }
            }
        }
    }
    void OnCollisionExit2D(Collision2D coll)
    {
        // Leaving any collider cancels pending spawns, dropping bubbles queued within the last
        // half second.
        StopAllCoroutines();
    }
    
    IEnumerator ShampooOn()
    {
        yield return new WaitForSeconds(.5f);

        GameObject[] Busa = GameObject.FindGameObjectsWithTag("bubble");
        Reg.valueBuble = Busa.Length;
        // The count is taken before spawning, so with exactly 30 tagged bubbles one more is still
        // made, reaching 31.
        if(Reg.valueBuble <= 30)
        {
            tempGo = Instantiate(bubbleShampoo, new Vector2(gameObject.transform.position.x, gameObject.transform.position.y), Quaternion.identity);
        }
    }
    
}
