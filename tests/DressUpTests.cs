/*
 * Plays the DressUP scene one category at a time. Each "click item:" line picks an item, and Next
 * clicks NextCatergory and waits 1.5 s for the next page. Pages come in the order dress, head,
 * hand, neck, bag, with 9, 9, 9, 10 and 7 items, and each pick lands in its own Reg.idStuff slot.
 * The tests also check that the next button waits for a pick, that finish appears only after the
 * bag pick, and that Next on the bag page changes nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DressUpTests
{
    static BaseDressUp Scene => Game.Manager<BaseDressUp>();

    static void Next() => Game.Play("click NextCatergory", "wait 1.5");

    [Fact]
    public void ModelShowsTheSavedMakeUpAndADressPickDressesItWithASparkle()
    {
        // Slots 0 and 1 hold the lens and blush chosen earlier, and the model is expected to show
        // them when the scene starts.
        Reg.idStuff[0] = "SoftLens/Blue_4";
        Reg.idStuff[1] = "blush/blush_2";
        Game.Start("DressUP", "wait 1");
        Assert.Equal("Blue_4", Game.Sprite(Scene.model.Softlens).name);
        Assert.Equal("blush_2", Game.Sprite(Scene.model.blush).name);
        Assert.Equal(9, Scene.itemList.children.Length);

        Game.Play("click item:Dress/Top_3");
        Assert.Equal(new[] { "Top_3", "Botton_3", "HandR_3", "HandL_3" },
            new[] { Scene.model.Dress_atas, Scene.model.Dress_bwh, Scene.model.Dress_lengan_Knn, Scene.model.Dress_lengan_Kri }.Select(s => Game.Sprite(s).name));
        Assert.NotNull(Game.Get("dressSparkle(Clone)"));
        Assert.True(Scene.glowBtn.activeSelf && Scene.model.glow_Btn.activeSelf);
    }

    [Fact]
    public void EachCategoryPickIsRecordedInItsSlot()
    {
        Game.Start("DressUP", "click item:Dress/Top_1", "wait 0.2");
        Next();
        Assert.Equal(9, Scene.itemList.children.Length);
        Game.Play("click item:Headacc/HeadAcc_2", "wait 0.2");
        Next();
        Assert.Equal(9, Scene.itemList.children.Length);
        Game.Play("click item:Handacc/Handacc_4", "wait 0.2");
        Assert.Equal("Handacc_4", Game.Sprite(Scene.model.handaccL).name);
        // A hand accessory fills both hands, and the right-hand sprite is named with an R suffix.
        Assert.Equal("Handacc_4R", Game.Sprite(Scene.model.handaccR).name);
        Next();
        Assert.Equal(10, Scene.itemList.children.Length);
        Game.Play("click item:Neckacc/neck_10", "wait 0.2");
        Next();
        Assert.Equal(7, Scene.itemList.children.Length);
        Game.Play("click item:bag/bag_7", "wait 0.2");

        // After the two make-up slots, slots 2 to 6 hold dress, head, bag, hand and neck. So the
        // bag pick sits in slot 4 even though its page comes last.
        Assert.Equal(new[] { "Dress/Top_1", "Headacc/HeadAcc_2", "bag/bag_7", "Handacc/Handacc_4", "Neckacc/neck_10" }, Reg.idStuff.Skip(2));
        Assert.All(Reg.SceneDressEquidment, Assert.True);
    }

    [Fact]
    public void NextWaitsForAChoiceAndFinishForAllFive()
    {
        Game.Start("DressUP");
        Assert.False(Scene.nextcategory.activeSelf);
        Game.Play("click item:Dress/Top_1", "wait 0.2");
        Assert.True(Scene.nextcategory.activeSelf);
        Next();
        Assert.False(Scene.nextcategory.activeSelf);

        foreach (var pick in new[] { "Headacc/HeadAcc_1", "Handacc/Handacc_1", "Neckacc/neck_1" })
        {
            Game.Play("click item:" + pick, "wait 0.2");
            // btnFinish may not exist yet, so a missing object counts as not shown.
            Assert.False(Game.Get("btnFinish")?.activeSelf ?? false);
            Next();
        }
        Assert.False(Scene.nextcategory.activeSelf);
        Game.Play("click item:bag/bag_1", "wait 0.2");
        Assert.False(Scene.nextcategory.activeSelf);
        Assert.NotNull(Game.Get("btnFinish"));

        Game.Play("click Finish");
        Assert.True(Game.Logged("scene Finish"));
    }

    [Fact]
    public void NextOnTheLastPageChangesNothing()
    {
        Game.Start("DressUP");
        foreach (var pick in new[] { "Dress/Top_1", "Headacc/HeadAcc_1", "Handacc/Handacc_1", "Neckacc/neck_1" })
        {
            Game.Play("click item:" + pick, "wait 0.2");
            Next();
        }
        Game.Play("click item:bag/bag_1", "wait 0.2");
        // The next button is hidden on the bag page, so the handler is called directly to show
        // that it is ignored there.
        Scene.HandleClick("NextCatergory", "");
        Game.Play("wait 1.5");

        Assert.Equal(ItemType.bag, Scene.itemList.itemType);
        Assert.False(Scene.nextcategory.activeSelf);
        Assert.True(Game.Get("btnFinish").activeSelf);
    }
}
