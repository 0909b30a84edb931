/*
 * Defines the fixed catalogue of dress-up items. Each Item pairs a Resources path with an ItemType
 * and a sprite offset that its constructor sets per type, and ItemRegistry keeps one static array
 * per type. GetItemList returns the array for a type, and GetItem searches it by exact name. Names
 * are loaded as Resources paths, and ItemList prefixes them with "Icon/", so each must match an
 * asset path for its sprite or icon to load.
 */
using UnityEngine;

/// <summary>
/// One catalogue entry; name serves both as the GetItem lookup key and as the resource path.
/// </summary>
public class Item
{
    public string name;
    public ItemType type;
    public float x, y;

    /// <summary>
    /// The optional x and y are overwritten for every type the switch lists, so a caller's values
    /// survive only for other types. Example: a Drink entry always ends at (0, -0.15).
    /// </summary>
    public Item(string name, ItemType type, float x = 0, float y = 0)
    {
        this.name = name;
        this.type = type;

        switch(type)
        {
            case ItemType.Food:
                x = -1.4f;
                y = -2.7f;
                break;

            case ItemType.Drink:
                x = 0.0f;
                y = -0.15f;
                break;
            case ItemType.Softlens:
                x = 0f;
                y = 1.38f;
                break;
            case ItemType.Bluss:
                x = -0.063f;
                y = 0.76f;
                break;
            case ItemType.accHead:
                x = -0.09f;
                y = 4.55f;
                break;
            case ItemType.Handacc:
                x = -0.44f;
                y = -0.5f;
                break;
            case ItemType.Neckacc:
                x = -0.00f;
                y = 2.18f;
                break;
            case ItemType.dress:
                x = 0.04f;
                y = 1.48f;
                break;
            case ItemType.bag:
                x = -0.8f;
                y = -2.15f;
                break;
        }

        this.x = x;
        this.y = y;
    }

    internal Vector3 GetPosition()
    {
        // z is 0; Food assigns this as the sprite's localPosition.
        return new Vector3(x, y);
    }
}

public class ItemRegistry
{
    /// <summary>
    /// Four food entries. GetItemList hands out these shared arrays themselves, so changing an
    /// element changes it for every caller.
    /// </summary>
    static Item[] FoodList = new Item[] {
        new Item("Food/1", ItemType.Food),
        new Item("Food/2", ItemType.Food),
        new Item("Food/3", ItemType.Food),
        new Item("Food/4", ItemType.Food),
};

    static Item[] DrinkList = new Item[] {
    new Item("Drink/1", ItemType.Drink),
    new Item("Drink/2", ItemType.Drink),
    new Item("Drink/3", ItemType.Drink),
    new Item("Drink/4", ItemType.Drink),
    };

    /// <summary>
    /// Nine dress entries; ItemList builds one button per entry, so array length sets the button
    /// count.
    /// </summary>
    static Item[] dressList = new Item[] {
        new Item("Dress/Top_1", ItemType.dress),
        new Item("Dress/Top_2", ItemType.dress),
        new Item("Dress/Top_3", ItemType.dress),
        new Item("Dress/Top_4", ItemType.dress),
        new Item("Dress/Top_5", ItemType.dress),
        new Item("Dress/Top_6", ItemType.dress),
        new Item("Dress/Top_7", ItemType.dress),
        new Item("Dress/Top_8", ItemType.dress),
        new Item("Dress/Top_9", ItemType.dress),
    };

    static Item[] headList = new Item[] {
        new Item("Headacc/HeadAcc_1", ItemType.accHead),
        new Item("Headacc/HeadAcc_2", ItemType.accHead),
        new Item("Headacc/HeadAcc_3", ItemType.accHead),
        new Item("Headacc/HeadAcc_4", ItemType.accHead),
        new Item("Headacc/HeadAcc_5", ItemType.accHead),
        new Item("Headacc/HeadAcc_6", ItemType.accHead),
        new Item("Headacc/HeadAcc_7", ItemType.accHead),
        new Item("Headacc/HeadAcc_8", ItemType.accHead),
        new Item("Headacc/HeadAcc_9", ItemType.accHead),
    };

    static Item[] bagList = new Item[]
    {
        new Item("bag/bag_1", ItemType.bag),
        new Item("bag/bag_2", ItemType.bag),
        new Item("bag/bag_3", ItemType.bag),
        new Item("bag/bag_4", ItemType.bag),
        new Item("bag/bag_5", ItemType.bag),
        new Item("bag/bag_6", ItemType.bag),
        new Item("bag/bag_7", ItemType.bag),
    };

    static Item[] HandList = new Item[] {
        new Item("Handacc/Handacc_1", ItemType.Handacc),
        new Item("Handacc/Handacc_2", ItemType.Handacc),
        new Item("Handacc/Handacc_3", ItemType.Handacc),
        new Item("Handacc/Handacc_4", ItemType.Handacc),
        new Item("Handacc/Handacc_5", ItemType.Handacc),
        new Item("Handacc/Handacc_6", ItemType.Handacc),
        new Item("Handacc/Handacc_7", ItemType.Handacc),
        new Item("Handacc/Handacc_8", ItemType.Handacc),
        new Item("Handacc/Handacc_9", ItemType.Handacc),
    };

    /// <summary>
    /// Ten entries, the longest list here, which ItemList pairs with the highest start Y, 1400.
    /// </summary>
    static Item[] NeckaccList = new Item[] {
        new Item("Neckacc/neck_1", ItemType.Neckacc),
        new Item("Neckacc/neck_2", ItemType.Neckacc),
        new Item("Neckacc/neck_3", ItemType.Neckacc),
        new Item("Neckacc/neck_4", ItemType.Neckacc),
        new Item("Neckacc/neck_5", ItemType.Neckacc),
        new Item("Neckacc/neck_6", ItemType.Neckacc),
        new Item("Neckacc/neck_7", ItemType.Neckacc),
        new Item("Neckacc/neck_8", ItemType.Neckacc),
        new Item("Neckacc/neck_9", ItemType.Neckacc),
        new Item("Neckacc/neck_10", ItemType.Neckacc),
    };

    static Item[] BlushList = new Item[] {
        new Item("blush/blush_1", ItemType.Bluss),
        new Item("blush/blush_2", ItemType.Bluss),
        new Item("blush/blush_3", ItemType.Bluss),
        new Item("blush/blush_4", ItemType.Bluss),
        new Item("blush/blush_5", ItemType.Bluss),
    };

    /// <summary>
    /// Array order is the button order ItemList shows.
    /// </summary>
    static Item[] softlensList = new Item[] {
    new Item("SoftLens/Red_1", ItemType.Softlens),
    new Item("SoftLens/Green_2", ItemType.Softlens),
    new Item("SoftLens/Pink_3", ItemType.Softlens),
    new Item("SoftLens/Blue_4", ItemType.Softlens),
    new Item("SoftLens/Blue_5", ItemType.Softlens),
    new Item("SoftLens/Yellow_6", ItemType.Softlens),
    };

    /// <summary>
    /// Returns the shared static array itself, not a copy; types without a case return null.
    /// </summary>
    public static Item[] GetItemList(ItemType type)
    {
        switch (type)
        {
            case ItemType.Food:
                return FoodList;
            case ItemType.Drink:
                return DrinkList;
            case ItemType.Softlens:
                return softlensList;
            case ItemType.Bluss:
                return BlushList;
            case ItemType.dress:
                return dressList;
            case ItemType.accHead:
                return headList;
            case ItemType.bag:
                return bagList;
            case ItemType.Handacc:
                return HandList;
            case ItemType.Neckacc:
                return NeckaccList;
            default:
                return null;
        }
    }

    public static Item GetItem(ItemType type, string id)
    {
        // Linear search by exact, case-sensitive name; the first match wins.
        foreach (Item item in GetItemList(type))
        {
            if (item.name == id)
                return item;
        }
        // On a miss it logs the type and id run together and returns null.
        Debug.Log("not found " + type + id);
        return null;
    }
}
