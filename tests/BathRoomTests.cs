using UnityEngine;
using Xunit;

public class BathRoomTests
{
    [Fact]
    public void BrushThenShowerEachDoTheirPartAndTheChecklistMovesOn()
    {
        Game.Start("BathRoom");
        var tutor = Game.Manager<TutorMandi>();
        Assert.True(tutor.glowBrush.activeSelf);
        Assert.False(tutor.glowShower.activeSelf);

        Game.Play("drag sikat Head", "wait 0.5");
        Assert.True(Game.Logged("anim princess: princess sikat berbusa"));
        Assert.True(Reg.sikat);
        Assert.True(tutor.glowShower.activeSelf);

        Game.Play("drag shower Head");
        Assert.True(Game.Logged("sfx shower (loop)"));
        Assert.True(Game.Logged("anim princess: airNgalir"));
        Assert.True(Reg.shower);
        Assert.True(Game.Logged("sfx stop shower"));
        Assert.True(Game.Get("wetHair").activeSelf);
    }

    [Fact]
    public void SoapAndShampooHeldOnTheBodyAndHeadMakeBubblesUpToSixteen()
    {
        Game.Start("BathRoom", "drag sikat Head", "drag shower Head", "drag sabun badan 1");
        var bubbles = Game.Manager<BathRoom>().parentBubble.transform;
        Assert.True(Reg.soap);
        Assert.InRange(bubbles.childCount, 2, 4);

        Game.Play("drag shampoo Head 6", "wait 0.5");
        Assert.True(Reg.shampoo);
        Assert.Equal(16, bubbles.childCount);
        Assert.True(Game.Manager<TutorMandi>().glowShower2.activeSelf);
        Assert.False(Game.Manager<TutorMandi>().btn_next.activeSelf);
    }
}

public class BathRoomRinseTests
{
    [Fact]
    public void ShowerHeldOverTheBubblesRinsesThemAndNextShows()
    {
        Game.Start("BathRoom", "drag sikat Head", "drag shower Head", "drag sabun badan 1", "drag shampoo Head 1",
            "drag shower Head 0.3", "wait 0.3", "drag shower badan 0.3", "wait 0.5");

        Assert.Empty(GameObject.FindGameObjectsWithTag("bubble"));
        Assert.True(Game.Manager<TutorMandi>().btn_next.activeSelf);
    }

    [Fact]
    public void NextSlidesTheRowThenTheTowelDriesTheHairAndNextGoesToMakeUp()
    {
        Game.Start("BathRoom", "drag sikat Head", "drag shower Head", "drag sabun badan 1", "drag shower badan 0.3",
            "drag shampoo Head 1", "drag shower Head 0.3", "wait 0.5", "click next", "wait 0.5");
        var bath = Game.Manager<BathRoom>();
        Assert.False(bath.parentBubble.activeSelf);
        Assert.False(bath.handuk.activeSelf);

        Game.Play("wait 0.6");
        Assert.Equal(1.8f, bath.row.transform.localPosition.x, 3);
        Assert.True(bath.handuk.activeSelf);
        Game.Play("drag handuk Head");
        Assert.True(Game.Get("handukInhead").activeSelf);
        Assert.True(Game.Logged("anim princess: airhilang"));

        Game.Play("click next");
        Assert.True(Game.Logged("scene MakeUp"));
    }
}
