/*
 * Checks the Home scene. Its start clears progress flags but keeps the chosen items, and the start
 * button pulses. The Play, Credit, Moregame and ShortCut buttons each lead to their effect or
 * scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HomeTests
{
    [Fact]
    public void StartPlaysMusicClearsProgressKeepsItemsAndPulsesTheStartButton()
    {
        Runtime.output = null;
        Host.Start("Home");
        // These flags are set after Host.Start returns, so finding them false after the wait shows
        // that the scene clears them itself. idStuff[0] is kept.
        Reg.hasEating = true;
        Reg.SceneDressEquidment[3] = true;
        Reg.idStuff[0] = "SoftLens/Blue_4";
        Host.Wait(2.2f);

        Assert.True(Game.Logged("music gameplay"));
        Assert.False(Reg.hasEating || Reg.SceneDressEquidment[3]);
        Assert.Equal("SoftLens/Blue_4", Reg.idStuff[0]);
        var button = Game.Get("startBtn").transform;
        float min = 1, max = 0;
        // Ninety frames sample the pulse, which is expected to swing between scale 0.7 and 0.75.
        for (int i = 0; i < 90; i++)
        {
            Host.Wait(Time.deltaTime);
            min = Math.Min(min, button.localScale.x);
            max = Math.Max(max, button.localScale.x);
        }
        Assert.Equal(0.7f, min, 2);
        Assert.Equal(0.75f, max, 2);
    }

    [Fact]
    public void PlaySpawnsStarsAtTheTapAndLoadsWakeUpHalfASecondLater()
    {
        Game.Start("Home", "click Play");
        // The tap point comes from the current mouse position, which is where the stars are
        // expected to appear.
        var tap = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        var stars = Game.Get("SOmobileFX_starsBig(Clone)");

        Assert.True(Game.Logged("sfx click"));
        Assert.Equal(tap.y, stars.transform.localPosition.y, 3);
        // WakeUP is not loaded 0.3 s after the click, but it is by 0.5 s.
        Game.Play("wait 0.3");
        Assert.False(Game.Logged("scene WakeUP"));
        Game.Play("wait 0.2");
        Assert.True(Game.Logged("scene WakeUP"));
    }

    [Fact]
    public void CreditOpensGrowingAndClosesShrinking()
    {
        Game.Start("Home", "click Credit", "wait 0.2");
        var popup = Game.Get("popUpCredit");
        // Partway through opening, the scale lies strictly between 0 and its final 1.3. On
        // closing, the popup stays active while it shrinks and is deactivated at scale 0.
        Assert.InRange(popup.transform.localScale.x, 0.01f, 1.29f);
        Game.Play("wait 1");
        Assert.Equal(1.3f, popup.transform.localScale.x, 3);

        Game.Play("click CloseCredit", "wait 0.2");
        Assert.True(popup.activeSelf);
        Game.Play("wait 0.5");
        Assert.False(popup.activeSelf);
        Assert.Equal(0f, popup.transform.localScale.x, 3);
    }

    [Fact]
    public void MoregameAsksThePublisherService()
    {
        Game.Start("Home", "click Moregame");
        Assert.Contains(Runtime.log, l => l.StartsWith("more games shown"));
    }

    [Fact]
    public void ShortCutGoesToThePalace()
    {
        Game.Start("Home", "click ShortCut");
        Assert.True(Game.Logged("scene DalamIstana"));
        Assert.NotNull(Game.Manager<BaseDalamIstana>());
    }
}
