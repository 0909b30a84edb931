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
    }
}
