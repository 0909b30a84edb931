/*
 * Runs a make-up screen that pages through item categories and applies a chosen item to a model.
 * The item list slides in after half a second. The paging cases step itemIndex between
 * ItemType.Softlens and ItemType.Bluss and slide the list out; itemList.itemType changes only when
 * that slide ends, and the list then slides back. Picking an item stores its value in kiriman.
 * OnMouseUp applies it through model.SetAppearance only when the pointer moved less than 50 pixels
 * vertically since OnMouseDown, so a scroll drag is not taken as a pick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BaseMakeUp : Scene {
    private GameObject TempGo;
    public GameObject scrollView;
    public ItemList itemList;
    public string kiriman;
    private bool calculatingDifference;
    private Vector2 lastPosition;
    private ItemType itemtype;
    public GameObject backcategory;
    public GameObject nextcategory;
    public GameObject Finish;
    /// <summary>
    /// Begins at the first category and moves in step with currentPage, kept within Softlens to
    /// Bluss inclusive by the paging cases.
    /// </summary>
    private int itemIndex = (int)ItemType.Softlens;
    private int currentPage;
    public Animator animLight;
    private bool light;
    public GameObject glowBtn;
    public Models model;
    private bool NowLoading;

    // Use this for initialization
    void Start () {
        StartCoroutine(Preparing(0.5f));
        itemList.itemType = ItemType.Softlens;
    }
    IEnumerator Preparing(float v)
    {
        yield return new WaitForSeconds(v);
        LeanTween.moveX(scrollView.GetComponent<RectTransform>(), 130, 0.5f);
    }
    void CheckPage()
    {
        // Both arrows are shown first and then hidden by page: back on page 0, next on page 1.
        backcategory.SetActive(true);
        nextcategory.SetActive(true);
        if (currentPage == 0)
        {
            backcategory.SetActive(false);
            
        }
        if (currentPage == 1)
        {
            nextcategory.SetActive(false);
            
        }
    }
    void OnMouseDown()
    {
        lastPosition = Input.mousePosition;
        kiriman = string.Empty;
        calculatingDifference = true;
    }
    void OnMouseUp()
    {
        if (!(kiriman == string.Empty))
        {
            Vector2 pos = Input.mousePosition;

            // Example: a press at y=400 and a release at y=430 give 30, under 50, so the item
            // applies; a release at y=480 gives 80 and nothing changes.
            float hasily = System.Math.Abs(pos.y - lastPosition.y);

            if (hasily < 50)
            {
                model.SetAppearance(itemList.itemType, kiriman);
            }
        }

        calculatingDifference = false;
    }

    public override void HandleClick (string id, string value)
    {
        switch (id)
        {
            case "item":
                kiriman = value;
                Resound.PlaySFX("click");
                // With no press being tracked, the pick is applied at once, measuring the current
                // pointer against the last recorded press.
                if (!calculatingDifference)
                {
                    OnMouseUp();
                }
                break;
            case "NextCatergory":
                if (itemIndex < (int)ItemType.Bluss)
                {
                    itemIndex++;
                    currentPage++;
                    WaitingShowNextItem();
                    // Finish stays hidden until the player has moved forward at least once.
                    Finish.SetActive(true);
                }
                glowBtn.SetActive(false);
                break;
            case "PrevCatergory":
                if (itemIndex > (int)ItemType.Softlens)
                {
                    itemIndex--;
                    currentPage--;
                    WaitingShowNextItem();
                }
                break;
            case "Finish":
                SceneSwitchR.To("DressUP");
                Resound.PlaySFX("click");
                break;
        }
        CheckPage();
    }
    public void LampOn()
    {
        // Each call flips light: from false it plays "lampu mati" and sets true, and from true it
        // plays "lampu nyala" and sets false.
        if (light == false)
        {
            animLight.Play("lampu mati");
            light = true;
        }
        else
        {
            animLight.Play("lampu nyala");
            light = false;
        }
    }
    void WaitingShowNextItem()
    {
        // NowLoading blocks a second slide until ShowNextItem runs at the end of the slide-out, so
        // rapid clicks cannot stack tweens on the list.
        if (NowLoading == false)
        {
            NowLoading = true;
            LeanTween.moveX(scrollView.GetComponent<RectTransform>(), -180, 0.5f).setOnComplete(ShowNextItem);
        }
    }
    void ShowNextItem()
    {
        // Reads itemIndex as it stands when the slide-out finishes.
        itemList.itemType = (ItemType)itemIndex;
        LeanTween.moveX(scrollView.GetComponent<RectTransform>(), 140, 0.5f);
        NowLoading = false;
    }
}
