/*
 * Drives the CleanBed scene with Game.Start scripts of drag, click and wait lines and checks the
 * bed-tidying rules. Garbage goes only into the bin, each pillow goes only onto its own target,
 * the blanket folds onto its target, and the lamp toggles the room dark. Every test starts a fresh
 * scene through Game.Start. The last test chains all the tasks to show that the next button needs
 * every task plus the lamp.
 */
using UnityEngine;
using Xunit;

public class CleanBedTests
{
    [Fact]
    public void GarbageOnTheBinGoesAndGarbageElsewhereFliesBack()
    {
        Game.Start("CleanBed", "drag sampah1 bin", "wait 0.5", "drag sampah2 lamp", "wait 1");

        Assert.Null(Game.Get("sampah1"));
        Assert.Equal(1, Game.Count("sfx garbage"));
        // sampah2 dropped on the lamp is expected back at (-5, -4). Positions are compared as
        // strings, so the check uses Vector3's rounded text form rather than exact floats.
        Assert.Equal(new Vector3(-5, -4).ToString(), Game.Get("sampah2").transform.position.ToString());
    }

    [Fact]
    public void NoGarbageLeftShowsTheBlanketArrowOnce()
    {
        Game.Start("CleanBed", "drag sampah1 bin", "drag sampah2 bin", "wait 0.5");
        var arrow = Game.Manager<BaseCleanBed>().arrowTutorSelimut;
        Assert.True(arrow.activeSelf);

        // The arrow is hidden by hand and then stays hidden after the wait, so the scene raises it
        // once and not every frame.
        arrow.SetActive(false);
        Game.Play("wait 0.5");
        Assert.False(arrow.activeSelf);
    }

    [Fact]
    public void PillowsSnapOntoTheirOwnTargetsWhichGo()
    {
        Game.Start("CleanBed", "drag bantalKnn bantalkiri", "wait 1");
        Assert.NotNull(Game.Get("bantalkiri"));
        Assert.Equal(new Vector3(5, 3.5f).ToString(), Game.Get("bantalKnn").transform.position.ToString());

        // The first drag put bantalKnn on the wrong target, so it returned to (5, 3.5) and
        // bantalkiri stayed. Now both pillows land on their own targets at (2, 2) and (-2, 2), and
        // only one child is expected to be left under parenttarget.
        Game.Play("drag bantalKnn bantalkanan", "drag bantalKri bantalkiri", "wait 1");
        Assert.Equal(1, Game.Manager<BaseCleanBed>().parenttarget.transform.childCount);
        Assert.Equal(new Vector3(2, 2).ToString(), Game.Get("bantalKnn").transform.position.ToString());
        Assert.Equal(new Vector3(-2, 2).ToString(), Game.Get("bantalKri").transform.position.ToString());
    }

    [Fact]
    public void BlanketFoldsOntoItsTargetAndFadesOut()
    {
        Game.Start("CleanBed", "drag Selimut selimut", "wait 1");

        Assert.Equal("SelimutLipat", Game.Sprite(Game.Get("selimut")).name);
        Assert.Null(Game.Get("Selimut"));
        Assert.True(Reg.lipatSelimut);
    }

    [Fact]
    public void LampTogglesDarkAndLight()
    {
        Game.Start("CleanBed", "click lamp");
        var scene = Game.Manager<BaseCleanBed>();
        Assert.True(scene.dark.activeSelf && !scene.cahayaLampu.activeSelf);
        Assert.NotNull(Game.Get("Stars(Clone)"));

        Game.Play("click lamp");
        Assert.False(scene.dark.activeSelf || !scene.cahayaLampu.activeSelf);
    }

    [Fact]
    public void NextShowsOnlyWhenEverythingIsDoneAndGoesToEating()
    {
        Game.Start("CleanBed", "drag sampah1 bin", "drag sampah2 bin", "drag bantalKnn bantalkanan",
            "drag bantalKri bantalkiri", "drag Selimut selimut", "wait 1");
        var next = Game.Manager<BaseCleanBed>().btn_next;
        Assert.False(next.activeSelf);

        // Every task above is done, yet the next button stays hidden until the lamp is clicked.
        Game.Play("click lamp");
        Assert.True(next.activeSelf);
        Game.Play("click Finish");
        Assert.True(Game.Logged("scene Eating"));
    }
}
