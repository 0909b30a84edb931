/*
 * Runs the dress-up step. A scroll view of items slides in, a tap on an item applies it to the
 * model, and the next and previous buttons step through item categories one page at a time.
 * CheckPage uses the equipment flags in Reg to decide which arrows, glow and finish button to
 * show. Finish goes to the Finish scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaseDressUp : Scene
{
	public GameObject parentChara;
	public GameObject cameras;
	public ItemList itemList;
	GameObject TempGo;
	public GameObject scrollView;
	int itemIndex = (int)ItemType.dress;
	public string kiriman;
	bool calculatingDifference;
	Vector2 lastPosition;
	ItemType itemtype;
	public GameObject backcategory;
	public GameObject nextcategory;
	[SerializeField]
	GameObject btnFinish;
	public Models model;
	int currentPage;
	public GameObject glowBtn;
    public bool NowLoading;
	// Start is called before the first frame update
	void Start()
	{
		StartCoroutine(Preparing(0.5f));
		itemList.itemType = ItemType.dress;
		// LoadDataResource runs before Reg.sceneDressUp is set here, so on a first visit after
		// reset only soft lens and blush are reapplied.
		model.LoadDataResource();
		Reg.sceneDressUp = true;
	}
	System.Collections.IEnumerator Preparing(float v){
		yield return new WaitForSeconds(v);
		LeanTween.moveX(scrollView.GetComponent<RectTransform>(), 150, .5f);
	
	}

	void CheckPage(){
		backcategory.SetActive(true); 
		nextcategory.SetActive(true);
		// Next is hidden while the following page has no item, but it is shown again once the
		// current page is equipped. For example, on page 1 with flags[1] true, next shows even if
		// flags[2] is false.
		if(currentPage < Reg.SceneDressEquidment.Length){
			if(currentPage + 1 < Reg.SceneDressEquidment.Length && Reg.SceneDressEquidment[currentPage + 1] == false){
				nextcategory.SetActive(false);
			}
			if(Reg.SceneDressEquidment[currentPage] == true){
				nextcategory.SetActive(true);
			}
		}
		
		if(currentPage == 0){
			backcategory.SetActive(false); 
		}

		if(currentPage == 4){
			glowBtn.SetActive(false);
			nextcategory.SetActive(false);
		}
		
		bool Keadaan = true;

		for(int i = 0; i < Reg.SceneDressEquidment.Length; i++){
			if(Reg.SceneDressEquidment[i] == false){
				Keadaan = false;
			}
		}
		
		if(Keadaan == true){
			glowBtn.SetActive(true);
			btnFinish.SetActive(true);
		}
		
	}
	void OnMouseDown (){
		lastPosition = Input.mousePosition;
		kiriman = string.Empty;
		calculatingDifference = true;
	}

	/// <summary>
	/// A press that moved less than 50 pixels vertically counts as a tap. Pressed at y 300 and
	/// released at 330 gives 30, which applies the item; released at 380 gives 80, which is treated
	/// as a scroll.
	/// </summary>
	void OnMouseUp(){
		if(kiriman != string.Empty){
			Vector2 CurrentPosition = Input.mousePosition;
			float distanceY = Mathf.Abs(CurrentPosition.y - lastPosition.y);
			
			if(distanceY < 50 ){
				model.SetAppearance(itemList.itemType,kiriman);
				glowBtn.SetActive(true);
				Invoke("CheckPage",.1f);
				
			}
		}
		calculatingDifference = false;
	}

    public override void HandleClick(string id,string value)
    {
		switch(id)
		{
			case "item":
			kiriman = value; Resound.PlaySFX("click",false);
			// When no press is in progress the click is applied at once; otherwise OnMouseUp
			// applies it on release.
			if(!calculatingDifference){
				OnMouseUp();
			}
			break;

			case "NextCatergory":
			if(itemIndex < (int)ItemType.bag){
				itemIndex++;
				currentPage++;
				Invoke("WaitingShowNextItem",.15f);
				Invoke("CheckPage",.1f);
			}
			glowBtn.SetActive(false);
			break;

			case "PrevCatergory":
			if(itemIndex > (int)ItemType.dress){
				itemIndex--;
				currentPage--;
				Invoke("WaitingShowNextItem",.15f);
				btnFinish.SetActive(false);
				Invoke("CheckPage",.1f);
				}
			break;

			case "Finish":
			SceneSwitchR.To("Finish",false); Resound.PlaySFX("click",false);
			break;
		}
    }

    private void WaitingShowNextItem()
    {
        // If a slide is already running this call is dropped, but ShowNextItem reads itemIndex
        // when it completes, so the latest category still appears.
        if (!NowLoading)
        {
            NowLoading = true;
            LeanTween.moveX(scrollView.GetComponent<RectTransform>(), -180, 0.5f).setOnComplete(ShowNextItem);
        }
    }

    void ShowNextItem()
    {
        itemList.itemType = (ItemType)itemIndex;
        LeanTween.moveX(scrollView.GetComponent<RectTransform>(), 150, .5f);
        NowLoading = false;

    }

}
