/*
 * Animates a powder tool. Drag tilts it to 145 degrees and shows the powder effect. Unclicked
 * tilts it back, then after 0.3 s hides the effect and moves the tool back to the world position
 * recorded in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pouders : MonoBehaviour
{

     private Vector3 originalPos;
    bool Dragged;
    public GameObject powders;


    

    // Start is called before the first frame update
    void Start()
    {
        originalPos = gameObject.transform.position;
    }

    public void Drag()
    {  
        Dragged = true;
        LeanTween.rotateZ(gameObject,145f,0.2f);
        powders.SetActive(true);
    }

    public void Unclicked()
    {
        LeanTween.rotateZ(gameObject,0,0.2f);
        StartCoroutine(ReturnPosition());
        Dragged = false;
    }

    System.Collections.IEnumerator ReturnPosition()
    {
        yield return new WaitForSeconds(0.3f);
        powders.SetActive(false);
        LeanTween.move(gameObject, originalPos, 0.2f);
    }


}
