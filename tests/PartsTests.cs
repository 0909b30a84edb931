/*
 * Lays out single parts with Part.Layout and checks them in three groups. Animation parts play or
 * forward clips, and hint parts cover arrows, shines, star effects and tutorials. Tween parts
 * turn, drift, pulse, rock, pop in or wobble. Part.Sample steps one frame per sample, so list
 * indices are frame counts.
 */
using System;
using System.Linq;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimationPartsTests
{
    [Fact]
    public void AnimPrincessPlaysItsAnimationAtStart()
    {
        Part.Layout(() =>
        {
            var part = Part.Obj("princess", 0, 0, typeof(Animator)).AddComponent<AnimPrincess>();
            part.animator = part.GetComponent<Animator>();
            part.nameAnim = "princess idle";
        });
        Host.Wait(0.1f);
        // The part is expected to have played nameAnim on its Animator by the first frames.
        Assert.Equal("princess idle", Game.Get("princess").GetComponent<Animator>().state);
    }

    [Fact]
    public void AnimationEventCallsItsEventsWhenTheClipNamesThem()
    {
        var calls = "";
        Part.Layout(() =>
        {
            var part = Part.Obj("clip", 0, 0).AddComponent<AnimationEvent>();
            // The events are created here so the sent messages have listeners to call.
            part.onStart = new UnityEngine.Events.UnityEvent();
            part.onComplete = new UnityEngine.Events.UnityEvent();
            part.onStart.AddListener(() => calls += "start ");
            part.onComplete.AddListener(() => calls += "complete");
        });
        Runtime.Send(Game.Get("clip"), "OnStartAnimation");
        Runtime.Send(Game.Get("clip"), "OnCompleteAnimation");
        Assert.Equal("start complete", calls);
    }

    [Fact]
    public void AnimationTriggerPlaysOnTapAndWithoutAnimatorLogsAndIgnoresTaps()
    {
        Part.Layout(() =>
        {
            Part.Obj("door", 0, 0, typeof(Animator)).AddComponent<AnimationTrigger>().onClick = "open";
            // wall has no Animator, so its tap should log an error and play nothing, leaving
            // exactly one anim line: the door's.
            Part.Obj("wall", 3, 0).AddComponent<AnimationTrigger>().onClick = "open";
        });
        Game.Play("click door", "click wall");
        Assert.Equal("open", Game.Get("door").GetComponent<Animator>().state);
        Assert.Equal(1, Game.Count("anim door: open"));
        Assert.Equal(1, Runtime.log.Count(l => l.StartsWith("anim")));
        Assert.True(Game.Logged("error: Animator component not found on wall"));
    }
}

public class HintPartsTests
{
    [Fact]
    public void BaseArrowShowsTheArrowsThreeUnitsAboveTheTargetAndHidesThem()
    {
        BaseArrow part = null;
        Part.Layout(() =>
        {
            part = Part.Obj("arrowControl", 0, 0).AddComponent<BaseArrow>();
            part.arrows = Part.Obj("arrows", 0, 0);
            part.arrows.SetActive(false);
            // A target at (2, -1) puts the arrows at (2, 2), three units above it.
            part.target = Part.Obj("target", 2, -1);
        });
        part.ArrrowActive();
        Host.Wait(0.1f);
        Assert.True(part.arrows.activeSelf);
        Assert.Equal(new Vector3(2, 2).ToString(), part.arrows.transform.localPosition.ToString());
        part.ArrowDeactive();
        Assert.False(part.arrows.activeSelf);
    }

    [Fact]
    public void BaseShineHidesOnDragAndComesBackHalfASecondAfterRelease()
    {
        BaseShine shine = null;
        Part.Layout(() => shine = Part.Obj("shine", 0, 0).AddComponent<BaseShine>());
        shine.DragObject();
        Assert.False(shine.gameObject.activeSelf);
        shine.UndraggedObject();
        // After release the shine comes back between 0.45 and 0.55 s.
        Host.Wait(0.45f);
        Assert.False(shine.gameObject.activeSelf);
        Host.Wait(0.1f);
        Assert.True(shine.gameObject.activeSelf);
    }

    [Fact]
    public void EfekBintangDestroysItsObjectAfterItsTime()
    {
        // With currentTime 0.5, the object lasts past 0.45 s and is gone by 0.55 s.
        Part.Layout(() => Part.Obj("stars", 0, 0).AddComponent<EfekBintang>().currentTime = 0.5f);
        Host.Wait(0.45f);
        Assert.NotNull(Game.Get("stars"));
        Host.Wait(0.1f);
        Assert.Null(Game.Get("stars"));
    }

    [Fact]
    public void TutorialPulsesAndFadesTheCircleAndMovesToTheTargetAndBackAgain()
    {
        Tutorial click = null, drag = null;
        Part.Layout(() =>
        {
            click = Part.Obj("tapHint", 0, 0).AddComponent<Tutorial>();
            click.circle = Part.Obj("circle", 0, 0, typeof(SpriteRenderer));
            drag = Part.Obj("dragHint", -2, 0).AddComponent<Tutorial>();
            // xOri -2 is where the drag hint returns after reaching x 3.
            drag.xOri = -2;
        });
        click.TutorClick();
        drag.TutorDrag(3, 1);
        var circle = click.circle.GetComponent<SpriteRenderer>();
        var pulses = new System.Collections.Generic.List<float>();
        var fades = Part.Sample(3.1f, () => { pulses.Add(click.circle.transform.localScale.x); return circle.color.a; });
        var xs = Part.Sample(2.1f, () => drag.transform.position.x);

        // Each adjacent pair where alpha goes from under 0.01 to over 0.99 is one restart of the
        // fade, and three are expected in 3.1 s.
        Assert.Equal(3, fades.Zip(fades.Skip(1), (a, b) => a < 0.01f && b > 0.99f).Count(x => x));
        // After the first 40 samples the circle's pulse peaks at 0.2, and its last value under 0.2
        // is 0, so each pulse restarts from scale 0.
        Assert.Equal(0.2f, pulses.Skip(40).Max(), 3);
        Assert.Equal(0f, pulses.Last(p => p < 0.2f));
        // Two jumps from x 3 straight back to -2 show the drag hint snapping home and repeating.
        Assert.Equal(2, xs.Zip(xs.Skip(1), (a, b) => a == 3 && b == -2).Count(x => x));
    }
}

public class TweenPartsTests
{
    /// <summary>
    /// Lays out a single part of type T on an object named after the type, at (x, 0).
    /// </summary>
    static T One<T>(float x = 0) where T : Component
    {
        T part = null;
        Part.Layout(() => part = Part.Obj(typeof(T).Name, x, 0).AddComponent<T>());
        return part;
    }

    [Fact]
    public void LoadingCircleTurnsEachFrame()
    {
        var circle = One<LoadingCircle>();
        Host.Wait(10 * Time.deltaTime);
        // Ten frames give -30 degrees, so the circle turns 3 degrees per frame.
        Assert.Equal(-30f, circle.transform.localEulerAngles.z, 3);
    }

    [Fact]
    public void MoveAwanDriftsLeftThenSnapsBackAndGoesAgain()
    {
        var cloud = One<MoveAwan>(20);
        // The cloud starts at x 20 and is sampled for 150 s. It is expected to reach -40 at least
        // once and to be back at 20 at some point after sample 2000.
        var xs = Part.Sample(150, () => cloud.transform.localPosition.x);
        Assert.Equal(-10f, xs[1499], 0);
        Assert.Equal(-40f, xs.Min(), 3);
        Assert.Equal(20f, xs.Skip(2000).Max(), 3);
        Assert.Equal(-10f, xs.Last(), 0);
    }

    [Fact]
    public void RingScalePulsesBetweenItsSizeAndItsStartScale()
    {
        var ring = One<RingScale>();
        ring.sizeScale = 1.5f;
        ring.timers = 0.5f;
        var sizes = Part.Sample(2.5f, () => ring.transform.localScale.x);
        Assert.Equal(1.5f, sizes.Max(), 3);
        Assert.Equal(1f, sizes.Skip(15).Min(), 3);
        // With sizeScale 1.5 and timers 0.5, the ring is at 1.5 at sample 15, back at its start
        // scale of 1 at 30, and at 1.5 again at 45.
        Assert.Equal(1.5f, sizes[15], 3);
        Assert.Equal(1f, sizes[30], 3);
        Assert.Equal(1.5f, sizes[45], 3);
    }

    [Fact]
    public void RotateCharaRocksBetweenZeroAndFiveDegrees()
    {
        var chara = One<rotateChara>();
        var angles = Part.Sample(8.2f, () => chara.transform.localEulerAngles.z);
        // Samples 60, 120 and 180 alternate between 5 and 0 degrees, and the angle never goes
        // below 0.
        Assert.Equal(5f, angles[60], 3);
        Assert.Equal(0f, angles[120], 3);
        Assert.Equal(5f, angles[180], 3);
        Assert.InRange(angles.Min(), 0, 0.01f);
    }

    [Fact]
    public void UIPopInGrowsWithBackOutAfterItsDelayAndEndsAtItsScale()
    {
        UIPopIn pop = null;
        Part.Layout(() =>
        {
            pop = Part.Obj("popIn", 0, 0).AddComponent<UIPopIn>();
            pop.delay = 0.3f;
            pop.defaultScale = 2;
        });
        var sizes = Part.Sample(1, () => pop.transform.localScale.x);
        // With a 0.3 s delay, the scale is still 0 at sample 8. The back-out curve then overshoots
        // past 2.1 before settling at defaultScale 2.
        Assert.Equal(0f, sizes[8]);
        Assert.True(sizes.Max() > 2.1f);
        Assert.Equal(2f, sizes.Last());
    }

    [Fact]
    public void WobbleUISwingsForeverPausesWhenDisabledAndRestartsFromANewScale()
    {
        WobbleUI wobble = null;
        Part.Layout(() =>
        {
            wobble = Part.Obj("wobble", 0, 0).AddComponent<WobbleUI>();
            wobble.duration = 0.5f;
            wobble.transform.localScale = Vector3.one * 2;
        });
        // The first three samples are still at the scale of 2 set during layout. The swing peaks
        // at 2.1, 5 percent above that, and never drops below 2 after sample 25.
        var sizes = Part.Sample(0.1f, () => wobble.transform.localScale.x).Concat(Part.Sample(3, () => wobble.transform.localScale.x)).ToList();
        Assert.Equal(2f, sizes[2]);
        Assert.Equal(2.1f, sizes.Max(), 3);
        Assert.Equal(2f, sizes.Skip(25).Min(), 3);

        // While disabled the object keeps its scale, and SetDefaultScale(3) still applies at once.
        wobble.gameObject.SetActive(false);
        var paused = wobble.transform.localScale.x;
        Host.Wait(0.3f);
        Assert.Equal(paused, wobble.transform.localScale.x);
        wobble.SetDefaultScale(3);
        Host.Wait(0.3f);
        Assert.Equal(3f, wobble.transform.localScale.x);

        wobble.gameObject.SetActive(true);
        sizes = Part.Sample(1, () => wobble.transform.localScale.x);
        // Once re-enabled, the wobble resumes around the new scale and peaks at 3.15, again 5
        // percent above it.
        Assert.Equal(3.15f, sizes.Max(), 3);
        Assert.Equal(3f, sizes.Min(), 1);

        // SetDefaultScale called before the part's first frame is still honoured, giving the same
        // 3.15 peak.
        Part.Layout(() => wobble = Part.Obj("early", 0, 0).AddComponent<WobbleUI>());
        wobble.duration = 0.5f;
        wobble.SetDefaultScale(3);
        Assert.Equal(3.15f, Part.Sample(1.5f, () => wobble.transform.localScale.x).Max(), 3);
    }
}
