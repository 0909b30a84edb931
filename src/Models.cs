/*
 * Applies chosen items to the character's sprite layers and records each choice in Reg so later
 * scenes can rebuild the look. SetAppearance loads the sprite named by the id from Resources and
 * places it at the item's position. It also stores the id in a fixed Reg.idStuff slot and, for
 * dress-up pieces, sets the matching equipment flag and spawns sparkles. LoadDataResource replays
 * the stored ids through it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Models : MonoBehaviour
{
	public GameObject Dress_atas,Dress_bwh,Dress_lengan_Knn,Dress_lengan_Kri;
	public GameObject Softlens;
	public GameObject blush,AccHead;
	public GameObject bag,neckacc,handaccR,handaccL;
	private SpriteRenderer spriteRenderer;
	GameObject TempGo;
	public GameObject handTutor,glow_Btn;
	public string nameScene;
	private string ASSET_LOCATION;

    public Sprite GetSprite()
    {
        return Resources.Load<Sprite>(ASSET_LOCATION);
    }
    
	/// <summary>
	/// The Reg.idStuff slots are 0 soft lens, 1 blush, 2 dress, 3 head, 4 bag, 5 hand and 6 neck.
	/// The equipment flags are 0 dress, 1 head, 2 hand, 3 neck and 4 bag. The id doubles as the
	/// Resources path.
	/// </summary>
	internal void SetAppearance(ItemType itemType, string id){
		
        // An id outside the lists, such as the default "Dress/Botton_0", takes its type's position.
        Item item = ItemRegistry.GetItem(itemType, id) ?? new Item(id, itemType);
		spriteRenderer=null;
		
		switch(itemType){

			case ItemType.Softlens:
				Softlens.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(id);
				Softlens.transform.localPosition  = item.GetPosition();
				Reg.idStuff[0]=id; break;

			case ItemType.Bluss:
				blush.GetComponent<SpriteRenderer>().sprite 	= Resources.Load<Sprite>(id);
				blush.transform.localPosition   = item.GetPosition();
				Reg.idStuff[1]=id; break;

			case ItemType.dress:
				Dress_atas.GetComponent<SpriteRenderer>().sprite  	= Resources.Load<Sprite>(id);
				Dress_atas.transform.localPosition    = item.GetPosition();
				nameScene = "DressUp";
				// The dress top also drives SetDress for the matching bottom and sleeves. It sets
				// nameScene to DressUp, so every later call on this instance takes the DressUp
				// branch below.
				Reg.idStuff[2]=id;  Reg.HasPickDress = true;  SetDress(id);   SpawnSparkle("dress");  Reg.SceneDressEquidment[0] = true;
				break;

			case ItemType.accHead:
				AccHead.GetComponent<SpriteRenderer>().sprite 	  = Resources.Load<Sprite>(id);
				AccHead.transform.localPosition     = item.GetPosition();
				Reg.idStuff[3]=id;   SpawnSparkle("head");  Reg.SceneDressEquidment[1] = true; 
				break;

			case ItemType.Handacc:
				handaccL.GetComponent<SpriteRenderer>().sprite 	  = Resources.Load<Sprite>(id);
				handaccL.transform.localPosition    = item.GetPosition();
				// The picked sprite goes on the left hand; setGloves loads the right-hand sprite
				// from the same path with R appended.
				setGloves(id);Reg.idStuff[5]=id;	
				SpawnSparkle("hand");  Reg.SceneDressEquidment[2] = true;
				break;
			case ItemType.Neckacc:
				neckacc.GetComponent<SpriteRenderer>().sprite 	  = Resources.Load<Sprite>(id);
				neckacc.transform.localPosition     = item.GetPosition();Reg.idStuff[6]=id;	
				SpawnSparkle("neck");  Reg.SceneDressEquidment[3] = true; 	
				break;
			case ItemType.bag:
				bag.GetComponent<SpriteRenderer>().sprite 		  = Resources.Load<Sprite>(id);
				bag.transform.localPosition 	    = item.GetPosition();Reg.idStuff[4]=id;  
				SpawnSparkle("bag");  Reg.SceneDressEquidment[4] = true; 
				break;
        }

        
		// Both branches hide the hand tutorial and show the glow button, but only the DressUp
		// branch checks handTutor for null first.
		if(nameScene=="makeUp"){
			handTutor.SetActive(false);
			glow_Btn.SetActive(true);
		}

		if(nameScene=="DressUp"){
			 if(handTutor != null ){
				handTutor.SetActive(false);
				glow_Btn.SetActive(true);
            }
		}
		
	}
	private void SpawnSparkle(string codeDress){
			// Sparkles spawn only where a hand tutorial is assigned. Each is a new prefab instance
			// placed at fixed local coordinates, and the hand type gets two, one per hand.
			if (handTutor != null){
			if(codeDress=="dress"){
				GameObject dress = Instantiate((GameObject)Resources.Load ("Prefab/dressSparkle"));
				LeanTween.moveLocal(dress,new Vector3(1.94f,-1.86f),0f);
			}
			if(codeDress=="head"){
				GameObject head = Instantiate((GameObject)Resources.Load ("Prefab/CharaSparkle"));
				LeanTween.scale(head,new Vector2(0.4f,0.4f),0f);
				LeanTween.moveLocal(head,new Vector3(1.91f,3.24f),0f);
			}
			if(codeDress=="neck"){
                GameObject neck = Instantiate((GameObject)Resources.Load    ("Prefab/CharaSparkle"));
				LeanTween.scale(neck,new Vector2(0.3f,0.3f),0f);
				LeanTween.moveLocal(neck,new Vector3(2f,-0.3f),0f);
			}
			if(codeDress=="hand"){
				GameObject hand = Instantiate((GameObject)Resources.Load ("Prefab/CharaSparkle"));
				LeanTween.scale(hand,new Vector2(0.3f,0.3f),0f);
				LeanTween.moveLocal(hand,new Vector3(0.9f,-1.7f),0f);

				GameObject hand2 = Instantiate((GameObject)Resources.Load ("Prefab/CharaSparkle"));
				LeanTween.scale(hand2,new Vector2(0.3f,0.3f),0f);
				LeanTween.moveLocal(hand2,new Vector3(2.9f,-1.55f),0f);
			}
			if(codeDress=="bag"){
				GameObject bag = Instantiate((GameObject)Resources.Load ("Prefab/CharaSparkle"));
				LeanTween.scale(bag,new Vector2(0.3f,0.3f),0f);
				LeanTween.moveLocal(bag,new Vector3(0.9f,-1.7f),0f);
			}
			
		}
	}

    private void setGloves(string idGloves){
		handaccR.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(idGloves + "R");
	}
	
	private void SetDress(string nameDress){
		string namaTempHandR = string.Empty;
		string namaTempHandL = string.Empty;
		string namaTempBottom= string.Empty;

				
		// Top_1 to Top_9 map to the bottom and sleeves with the same number. Any other id, such as
		// the default in Reg.idStuff[2], matches no case, so the three loads receive string.Empty.
		switch(nameDress)
			{

				case "Dress/Top_1":  
				
					namaTempHandR = "Dress/HandR_1";
					namaTempHandL = "Dress/HandL_1";
					namaTempBottom = "Dress/Botton_1";

				break;

				case "Dress/Top_2": namaTempHandR = "Dress/HandR_2";
					namaTempHandL = "Dress/HandL_2";
					namaTempBottom = "Dress/Botton_2";break;

				case "Dress/Top_3": namaTempHandR = "Dress/HandR_3";
					namaTempHandL = "Dress/HandL_3";
					namaTempBottom = "Dress/Botton_3";break;

				case "Dress/Top_4": namaTempHandR = "Dress/HandR_4";
					namaTempHandL = "Dress/HandL_4";
					namaTempBottom = "Dress/Botton_4";break;

				case "Dress/Top_5": namaTempHandR = "Dress/HandR_5";
					namaTempHandL = "Dress/HandL_5";
					namaTempBottom = "Dress/Botton_5";break;

				case "Dress/Top_6": namaTempHandR = "Dress/HandR_6";
					namaTempHandL = "Dress/HandL_6";
					namaTempBottom = "Dress/Botton_6";break;

				case "Dress/Top_7": namaTempHandR = "Dress/HandR_7";
					namaTempHandL = "Dress/HandL_7";
					namaTempBottom = "Dress/Botton_7";break;

				case "Dress/Top_8": namaTempHandR = "Dress/HandR_8";
					namaTempHandL = "Dress/HandL_8";
					namaTempBottom = "Dress/Botton_8";break;

				case "Dress/Top_9": namaTempHandR = "Dress/HandR_9";
					namaTempHandL = "Dress/HandL_9";
					namaTempBottom = "Dress/Botton_9";break;

				}
		 
		 Dress_bwh.GetComponent<SpriteRenderer>().sprite 	  = Resources.Load<Sprite>(namaTempBottom);
		
		Dress_lengan_Knn.GetComponent<SpriteRenderer>().sprite 	  = Resources.Load<Sprite>(namaTempHandR);
		Dress_lengan_Kri.GetComponent<SpriteRenderer>().sprite 	  = Resources.Load<Sprite>(namaTempHandL);
		
	}


    public void LoadDataResource()
    {
        // Soft lens and blush are always replayed; the rest only once Reg.sceneDressUp is set. The
        // accessory slots hold non-null defaults, so each replay also sets its equipment flag and
        // may spawn a sparkle.
        SetAppearance(ItemType.Softlens, Reg.idStuff[0]);
        SetAppearance(ItemType.Bluss, Reg.idStuff[1]);
		if(Reg.sceneDressUp){
			SetAppearance(ItemType.dress, Reg.idStuff[2]);
		if(Reg.idStuff[3] != null)SetAppearance(ItemType.accHead, Reg.idStuff[3]);
		if(Reg.idStuff[4] != null)SetAppearance(ItemType.bag, Reg.idStuff[4]);
		if(Reg.idStuff[5] != null)SetAppearance(ItemType.Handacc, Reg.idStuff[5]);
		if(Reg.idStuff[6] != null)SetAppearance(ItemType.Neckacc, Reg.idStuff[6]);
		}
    }



}
