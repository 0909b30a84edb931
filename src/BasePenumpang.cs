/*
 * Dresses a character from sprite paths held in the shared Reg.idStuff array. Start loads one
 * sprite for each of seven parts by fixed index, then derives the remaining parts from two of
 * those paths. The right-hand glove adds an "R" suffix to the glove path, and the dress top picks
 * matching sleeve and bottom sprites. Every referenced part needs a SpriteRenderer, and idStuff
 * needs at least seven entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class BasePenumpang : MonoBehaviour {
    public GameObject Softlens;
    public GameObject blush;
    public GameObject Dress_atas;
    public GameObject Dress_bwh;
    public GameObject Dress_lengan_Knn;
    public GameObject Dress_lengan_Kri;
    public GameObject AccHead;
    public GameObject bag;
    public GameObject neckacc;
    public GameObject handaccR;
    public GameObject handaccL;
	static Dictionary<string, int> dy;

	// Use this for initialization
	void Start () {
		// The index order is fixed: 0 softlens, 1 blush, 2 dress top, 3 head accessory, 4 bag, 5
		// left-hand accessory and 6 neck accessory.
		Softlens.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[0]);
		blush.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[1]);
        Dress_atas.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[2]);
		AccHead.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[3]);
        bag.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[4]);
		handaccL.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[5]);
		neckacc.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Reg.idStuff[6]);
        // Both helpers reuse paths already loaded above: index 5 for the right glove and index 2
        // for the rest of the dress.
        setGloves(Reg.idStuff[5]);
        SetDress(Reg.idStuff[2]);
    }

    /// <summary>
    /// Loads the right-hand sprite from the glove path with "R" appended, so each glove needs a
    /// separate right-hand asset beside the left one.
    /// </summary>
    void setGloves(string idGloves)
    {
        handaccR.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(idGloves + "R");
    }

    /// <summary>
    /// Maps "Dress/Top_N", for N from 1 to 9, to "Dress/HandR_N", "Dress/HandL_N" and
    /// "Dress/Botton_N". For example, "Dress/Top_3" gives "Dress/HandR_3", "Dress/HandL_3" and
    /// "Dress/Botton_3". Any other name leaves all three paths as initialized.
    /// </summary>
    void SetDress(string nameDress)
    {
        var topHandR = string.Empty;
        var topHandL = string.Empty;
        var Bottom = string.Empty;
        switch (nameDress)
        {
            case "Dress/Top_1":
                topHandR = "Dress/HandR_1";
                topHandL = "Dress/HandL_1";
                Bottom = "Dress/Botton_1";
                break;
            case "Dress/Top_2":
                topHandR = "Dress/HandR_2";
                topHandL = "Dress/HandL_2";
                Bottom = "Dress/Botton_2";
                break;
            case "Dress/Top_3":
                topHandR = "Dress/HandR_3";
                topHandL = "Dress/HandL_3";
                Bottom = "Dress/Botton_3";
                break;
            case "Dress/Top_4":
                topHandR = "Dress/HandR_4";
                topHandL = "Dress/HandL_4";
                Bottom = "Dress/Botton_4";
                break;
            case "Dress/Top_5":
                topHandR = "Dress/HandR_5";
                topHandL = "Dress/HandL_5";
                Bottom = "Dress/Botton_5";
                break;
            case "Dress/Top_6":
                topHandR = "Dress/HandR_6";
                topHandL = "Dress/HandL_6";
                Bottom = "Dress/Botton_6";
                break;
            case "Dress/Top_7":
                topHandR = "Dress/HandR_7";
                topHandL = "Dress/HandL_7";
                Bottom = "Dress/Botton_7";
                break;
            case "Dress/Top_8":
                topHandR = "Dress/HandR_8";
                topHandL = "Dress/HandL_8";
                Bottom = "Dress/Botton_8";
                break;
            case "Dress/Top_9":
                topHandR = "Dress/HandR_9";
                topHandL = "Dress/HandL_9";
                Bottom = "Dress/Botton_9";
                break;
        }
        // Resources.Load returns null when no asset exists at the path, and the renderer's sprite
        // is then set to null.
        Dress_bwh.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(Bottom);
        Dress_lengan_Knn.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(topHandR);
        Dress_lengan_Kri.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(topHandL);
    }
}
