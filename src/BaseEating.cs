/*
 * Runs the eating step with the same scroll-view item picker as dress-up. It applies tapped items
 * to foods and moves between the Food and Drink categories. Update shows the category arrows only
 * after Reg.hasEating is set, and the next-scene button once Reg.hasDrink is set. Finish goes to
 * BathRoom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class BaseEating : Scene
{

    public Food foods;
	public ItemList itemList;

	int itemIndex=(int)ItemType.Food;
	public string kiriman;
	ItemType itemtype;
	bool calculatingDifference;

	public GameObject ScrollView;
	GameObject TempGo;
	Vector2 lastPosition;
	public GameObject backcategory;
	public GameObject nextcategory;
	public GameObject btnNext;
	int currentPage;
	public GameObject glowBtn;
	bool NowLoading;
    // Start is called before the first frame update
    void Start()
    {
		StartCoroutine(Preparing(0.5f));
        itemList.itemType=ItemType.Food;
	}
	System.Collections.IEnumerator Preparing(float v){
		yield return new WaitForSeconds(v);
		LeanTween.moveX(ScrollView.GetComponent<RectTransform>(), 150, .5f);
	}


    void Update(){
		// Runs every frame. Back is hidden on page 0 and next on page 1; the category buttons
		// change currentPage together with itemIndex.
		if(Reg.hasEating == true){
			backcategory.SetActive(true); 
			nextcategory.SetActive(true);
			if(currentPage == 0){
				backcategory.SetActive(false); 
			}
			if(currentPage == 1){
				nextcategory.SetActive(false);
			}

			if(Reg.hasDrink == true){
				btnNext.SetActive(true);
			}

		}
		
	}
	// Masukkin item yang dipilih sesuai posisi di scrollview terhadap chara
	void OnMouseDown (){
		lastPosition = Input.mousePosition;
		kiriman = string.Empty;
		calculatingDifference = true;
	}

	/// <summary>
	/// The item is applied only when the vertical movement between press and release is under 50
	/// pixels, so a scrolling drag doesn't pick anything.
	/// </summary>
	void OnMouseUp(){
		
		if(kiriman != string.Empty){
			Vector2 CurrentPosition = Input.mousePosition;
			float distanceY = Mathf.Abs(CurrentPosition.y - lastPosition.y);
			
			if(distanceY < 50 ){
				foods.SetAppearance(itemList.itemType,kiriman);
			}	
		}
		calculatingDifference = false;
	}

    public override void HandleClick(string id,string value)
    {
		switch(id)
		{
			//pilih items
			case "item":
			//Memberi nilai jenis item yg di klik ditaruh dimana 
			kiriman = value; Resound.PlaySFX("click",false);

			if(!calculatingDifference){
				OnMouseUp();
			}
			break;

			//Next button, jenis catergory
			case "NextCatergory":
			//Memeriksa jumlah Catergory
			if(itemIndex < (int)ItemType.Drink)
			{
				itemIndex++; currentPage++;
				// Called directly, not delayed. A second press during the 0.5 s slide still
				// changes itemIndex, and the running slide shows the latest category when it ends.
				WaitingShowNextItem();
			}
			glowBtn.SetActive(false);
			break;

			// Back button, jenis catergory
			case "PrevCatergory":
				//Memeriksa jumlah Catergory
				if(itemIndex > (int)ItemType.Food)
				{
					itemIndex--; currentPage--;
					WaitingShowNextItem();
				}
				break;
			case "Finish":
				SceneSwitchR.To("BathRoom",true); Resound.PlaySFX("click",false);
				break;
		}
    }
	// Siap2 melihat item yg di klik begeser 
	private void WaitingShowNextItem(){
		if(!NowLoading){
			NowLoading = true;
			LeanTween.moveX(ScrollView.GetComponent<RectTransform>(), -180, 0.5f).setOnComplete(ShowNextItem);
		}
	}
	private void ShowNextItem(){
		itemList.itemType = (ItemType) itemIndex;
		LeanTween.moveX(ScrollView.GetComponent<RectTransform>(), 140, .5f);
		NowLoading = false;
	}

}
