/*
 * Plays the MakeUp scene. Picking a lens shows it on the eyes and records it in Reg.idStuff slot
 * 0. The next page lists five blushes with a finish button that leads to DressUP, the lamp
 * switches off and on, and the powder brush tilts while held. Each test starts from Game.Start,
 * and the brush test drives LeanSelectable directly with timed waits.
 */
using Lean.Touch;
using UnityEngine;
using Xunit;

public class MakeUpTests
{
    [Fact]
    public void LensPickShowsOnTheEyesAndIsRecorded()
    {
        Game.Start("MakeUp", "wait 3");
        var scene = Game.Manager<BaseMakeUp>();
        Assert.Equal(6, scene.itemList.children.Length);

        Game.Play("click item:SoftLens/Blue_4");
        Assert.Equal("Blue_4", Game.Sprite(scene.model.Softlens).name);
        // The lens is expected to sit at (0, 1.38) on the model.
        Assert.Equal(new Vector3(0, 1.38f).ToString(), scene.model.Softlens.transform.localPosition.ToString());
        Assert.Equal("SoftLens/Blue_4", Reg.idStuff[0]);
        Assert.False(scene.model.handTutor.activeSelf);
        Assert.True(scene.model.glow_Btn.activeSelf);
    }

    [Fact]
    public void NextShowsFiveBlushesAndFinishWhichGoesToDressUp()
    {
        Game.Start("MakeUp", "click NextCatergory", "wait 2");
        var scene = Game.Manager<BaseMakeUp>();

        Assert.Equal("item:blush/blush_5", scene.itemList.children[4].GetComponent<GameButton>().id);
        Assert.Equal(5, scene.itemList.children.Length);
        Assert.True(scene.Finish.activeSelf);
        Game.Play("click Finish");
        Assert.True(Game.Logged("scene DressUP"));
    }

    [Fact]
    public void LampButtonSwitchesTheLightOffThenOn()
    {
        Game.Start("MakeUp", "click lamp", "click lamp");
        Assert.Equal(1, Game.Count("anim lampu: lampu mati"));
        Assert.True(Game.Logged("anim lampu: lampu nyala"));
    }

    [Fact]
    public void PowderBrushTiltsWhileHeldThenPutsThePowderAwayAndFliesHome()
    {
        Game.Start("MakeUp");
        var brush = Game.Get("brush");
        var powder = brush.GetComponent<Pouders>().powders;
        brush.GetComponent<LeanSelectable>().Select();
        Host.Wait(0.3f);
        // Held for 0.3 s, the brush is tilted to 145 degrees and the powder shows.
        Assert.Equal(145f, brush.transform.localEulerAngles.z, 2);
        Assert.True(powder.activeSelf);

        brush.GetComponent<LeanSelectable>().Deselect();
        // After release the powder lingers past 0.25 s but is gone by 0.35 s, and the brush is
        // back at (6, -3) by 0.65 s.
        Host.Wait(0.25f);
        Assert.True(powder.activeSelf);
        Host.Wait(0.1f);
        Assert.False(powder.activeSelf);
        Host.Wait(0.3f);
        Assert.Equal(new Vector3(6, -3).ToString(), brush.transform.position.ToString());
    }
}
