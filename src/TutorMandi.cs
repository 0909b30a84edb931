/*
 * Guides the bath steps with glow hints driven by the shared Reg flags. CheckList first clears the
 * sprite on the glow of each finished step, then lights the first unfinished step in the order
 * brush, shower, soap, shampoo. Update runs every frame. Once all four flags are set, it shows
 * glowShower2 while parentBusa still has children and shows btn_next and glowBtn only when none
 * remain; otherwise both stay hidden.
 */
using UnityEngine;

public class TutorMandi : MonoBehaviour {
    public GameObject glowShower;
    public GameObject glowShower2;
    public GameObject glowSoap;
    public GameObject glowShampoo;
    public GameObject glowBrush;
    public GameObject parentBusa;
    public GameObject glowBtn;
    public GameObject btn_next;

    public void CheckList()
    {
        CheckHasDone();
        
        // The else-if chain lights at most one glow per call; for example, with sikat and shower
        // done but soap not, only glowSoap is activated.
        if (Reg.sikat == false)
        {
            if (glowBrush != null)
            {
                glowBrush.SetActive(true);
            }

            
        }
        else if(Reg.shower == false)
        {
            if (glowShower != null)
            {
                glowShower.SetActive(true);
            }

           
        }
        else if (Reg.soap == false)
        {
            if (glowSoap != null)
            {
                glowSoap.SetActive(true);
            }

            
        }
        else if (Reg.shampoo == false)
        {
            if (glowShampoo != null)
            {
                glowShampoo.SetActive(true);
            }
            
        }
        
    }

    void Update()
    {
        if (Reg.shower == true && Reg.soap == true && Reg.shampoo == true && Reg.sikat == true)
        {
            if (parentBusa.transform.childCount > 0)
            {
                glowShower2.SetActive(true);
            }
            else
            {
                glowShower2.SetActive(false);
            }
        }

        // Evaluated every frame, so the next button hides again if a child reappears under
        // parentBusa.
        if (Reg.shower == true && Reg.soap == true && Reg.shampoo == true && Reg.sikat == true && parentBusa.transform.childCount==0)
        {
            btn_next.SetActive(true);
            if (glowBtn != null)
            {
                glowBtn.SetActive(true);
            }
        }
        else
        {
            btn_next.SetActive(false);
            if (glowBtn != null)
            {
                glowBtn.SetActive(false);
            }
        }
    }
    void CheckHasDone()
    {
        if (Reg.sikat == true && glowBrush != null)
        {
            // Clearing the sprite leaves the object active but draws nothing from this renderer.
            glowBrush.GetComponent<SpriteRenderer>().sprite = null;

        }
        if (Reg.shower == true && glowShower != null)
        {
            glowShower.GetComponent<SpriteRenderer>().sprite = null;
        }

        if (Reg.soap == true && glowSoap != null)
        {
            glowSoap.GetComponent<SpriteRenderer>().sprite = null;
        }
        if (Reg.shampoo == true && glowShampoo != null)
        {
            glowShampoo.GetComponent<SpriteRenderer>().sprite = null;
        }
    }
}
