/*
 * Tests that drive the WakeUP scene through scripted clicks and waits, then check the scene
 * manager's objects, animation states, sounds and the scene it loads next.
 */
using UnityEngine;
using Xunit;

public class WakeUpTests
{
    [Fact]
    public void LampLightsTheRoomOnceAndMovesTheHint()
    {
        Game.Start("WakeUP", "click lamp", "wait 0.1");
        var scene = Game.Manager<BaseWakeUP>();

        Assert.True(scene.cahayaLampu.activeSelf);
        Assert.Null(GameObject.Find("Gelap"));
        Assert.Equal("princess nguap", scene.animChara.state);
        Assert.NotNull(Game.Get("Stars(Clone)"));
        Assert.Equal(-254f, scene.ControlJari.transform.localPosition.y);

        // A second lamp click must not replay the lamp sound or the yawn animation, so each count
        // stays at one.
        Game.Play("click lamp");
        Assert.Equal(1, Game.Count("sfx Lamp"));
        Assert.Equal(1, Game.Count("anim princess: princess nguap"));
    }

    [Fact]
    public void BlanketAndLampTogetherShowNextWhichGoesToCleanBed()
    {
        Game.Start("WakeUP", "click Selimut", "wait 0.6");
        var scene = Game.Manager<BaseWakeUP>();

        // After the 0.6 second wait the blanket must be at -6.5, compared to three decimal places.
        Assert.Equal(-6.5f, scene.selimutTetangga.transform.localPosition.y, 3);
        Assert.Equal("princess idle melekan", scene.animChara.state);
        Assert.False(scene.btn_next.activeSelf);

        // The next button appears only once both the blanket and the lamp have been clicked.
        Game.Play("click lamp");
        Assert.True(scene.btn_next.activeSelf);
        Assert.Equal("princess kaget", scene.animChara.state);
        Game.Play("click Finish");
        Assert.True(Game.Logged("scene CleanBed"));
    }
}
