/*
 * Fills a scroll panel with one button per item of the current ItemType, rebuilding it whenever
 * Update sees itemType differ from lastType. A rebuild destroys the previous buttons and records
 * the new count on Reg. Each new button is made from itemPrefab, gets an icon loaded from "Icon/"
 * plus the item name, and gets a GameButton id of "item:" plus that name. Unless Reg.nowLoading is
 * set, the panel then snaps to a per-type Y and bounces up to Y 50.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ItemList : MonoBehaviour
{
    public GameObject itemPrefab;

    public ItemType itemType;
    ItemType lastType;
    public GameObject[] children;

    private float PosY = 0f;
    public bool downToUp;
    public string SceneName;

    float downPosition;
    int value;
    void Start()
    {
        // Adding one gives a value that differs from itemType, so the first Update always builds
        // the list.
        lastType = itemType + 1;
    }

    void Update()
    {
        if (itemType != lastType)
        {
            for (int i = 0; i < children.Length; i++)
            {
                // Destroy takes effect at frame end; the array is replaced just after, so the old
                // buttons are referenced only here.
                Destroy(children[i]);
            }
            GameObject button;
            Item item;
            Item[] itemsList = ItemRegistry.GetItemList(itemType);
            children = new GameObject[itemsList.Length];
            Reg.counterItemPrefabs = children.Length;//------------------------------------------------------------------ buat counter hitung mainan di koper
            for (int i = 0; i < itemsList.Length; i++)
            {
                item = itemsList[i];
                button = Instantiate(itemPrefab, transform);
                string location = "Icon/" + item.name;
                button.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(location);
                button.transform.GetChild(0).GetComponent<Image>().preserveAspect = true;
                button.GetComponent<GameButton>().id = "item:" + item.name;
                children[i] = button;
            }

            lastType = itemType;

            // Types missing from the switch keep 0. Example: Softlens snaps to 620, then after 0.8
            // s eases to 50 over 2 s.
            downPosition = 0f;
            switch (itemType)
            {
                case ItemType.Food:
                    downPosition = 200f;
                    break;
                case ItemType.Drink:
                    downPosition = 200f;
                    break;
                case ItemType.Softlens:
                    downPosition = 620f;
                    break;
                case ItemType.Bluss:
                    downPosition = 430f;
                    break;
                case ItemType.dress:
                    downPosition = 1200f;
                    break;
                case ItemType.accHead:
                    downPosition = 1200f;
                    break;
                case ItemType.bag:
                    downPosition = 830f;
                    break;
                case ItemType.Handacc:
                    downPosition = 1220f;
                    break;
                case ItemType.Neckacc:
                    downPosition = 1400f;
                    break;
            }

            if (Reg.nowLoading == false)
            {
                LeanTween.moveY(this.gameObject.GetComponent<RectTransform>(), Mathf.Floor(downPosition), 0);
                StartCoroutine(ScrollActive(0.8f));
            }
        }
    }

    IEnumerator ScrollActive(float v)
    {
        yield return new WaitForSeconds(v);
        LeanTween.moveY(gameObject.GetComponent<RectTransform>(), Mathf.Floor(50f), 2f).setEaseOutBounce();
    }
}
