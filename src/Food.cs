/*
 * Shows the food or drink item chosen by id. It looks the item up in ItemRegistry, enables and
 * resets the matching sprite object, loads the sprite from Resources at the id path and places it
 * at the item's fixed offset.
 */
using UnityEngine;
using UnityEngine.UI;

public class Food : MonoBehaviour
{
    GameObject TempGo;
    [SerializeField]
    GameObject food, parentDrink, drinks;
    public GameObject clickTutor;
    SpriteRenderer target;
    public GameObject ShineDrink;

    internal void SetAppearance(ItemType itemType, string id)
    {
        Item item = ItemRegistry.GetItem(itemType, id);

        target = null;
        switch (itemType)
        {
            case ItemType.Food:
                target = food.GetComponent<SpriteRenderer>();
                ActiveColider("makan");
                break;

            case ItemType.Drink:
                target = drinks.GetComponent<SpriteRenderer>();
                ShineDrink.SetActive(true);
                ActiveColider("minum");
                parentDrink.SetActive(true);
                break;
        }
        clickTutor.SetActive(false);
        target.sprite = Resources.Load<Sprite>(id);
        // The offset comes from the per-type values set in the Item constructor.
        target.transform.localPosition = item.GetPosition();
    }

    void ActiveColider(string id){
        if (id == "makan"){
            food.SetActive(true);
            // Zero-duration tweens at once reset opacity, or scale, to full, whatever value it
            // held before.
            LeanTween.alpha(food, 1, 0);
        }
        if (id == "minum"){
            drinks.SetActive(true);
            LeanTween.scale(drinks, new Vector2(1, 1), 0);
        }
    }
}
