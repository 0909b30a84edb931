/*
 * Builds a dressed Models part with Runtime.Build and checks a dress pick. The pick should set the
 * top, bottom and both sleeves and record the id in Reg.idStuff slot 2. It then checks that
 * LoadDataResource reads the saved ids back.
 */
using UnityEngine;
using Xunit;

public class ModelsTests
{
    [Fact]
    public void DressShowsItsTopBottomAndSleevesAndIsRecorded()
    {
        Runtime.Reset();
        Models model = null;
        Runtime.Build(() => model = Scenes.Dressed<Models>(new GameObject("princess")));

        model.SetAppearance(ItemType.dress, "Dress/Top_3");

        Assert.Equal("Top_3", Game.Sprite(model.Dress_atas).name);
        Assert.Equal("Botton_3", Game.Sprite(model.Dress_bwh).name);
        Assert.Equal("HandR_3", Game.Sprite(model.Dress_lengan_Knn).name);
        Assert.Equal("HandL_3", Game.Sprite(model.Dress_lengan_Kri).name);
        Assert.Equal("Dress/Top_3", Reg.idStuff[2]);

        // An empty name after a slash, as in "Headacc/", leaves that slot with no sprite. The
        // dress slot's name is shown on the top exactly as saved, here Botton_0.
        new[] { "SoftLens/Red_1", "blush/blush_1", "Dress/Botton_0", "Headacc/", "bag/", "Handacc/", "Neckacc/" }.CopyTo(Reg.idStuff, 0);
        Reg.sceneDressUp = true;
        model.LoadDataResource();
        Assert.Equal("Botton_0", Game.Sprite(model.Dress_atas).name);
        Assert.Null(Game.Sprite(model.AccHead));
    }
}
