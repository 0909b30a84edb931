// Working replacement for the RTools toolkit's tweens, written from the game's calls: uniform scale
// tweens (ScaleTo, ScaleFrom) and delayed calls, with the options "delay:", "repeat:" (-1 = forever),
// "yoyo:" and "ease:backOut"/"ease:backIn". A new scale tween on an object replaces the one it had.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class RezTweenOptions
{
    public static string Delay(float seconds) => "delay:" + seconds.ToString(CultureInfo.InvariantCulture);
    public static string Repeat(int times) => "repeat:" + times;
    public static string Yoyo(bool yoyo) => "yoyo:" + yoyo;
}

public class RezTween
{
    internal static readonly List<RezTween> tweens = new List<RezTween>();

    GameObject target;
    Action call;
    float duration, from, to, delay, elapsed;
    int repeat;
    bool yoyo;
    Func<float, float> ease = t => t;
    public Action OnComplete;
    public bool paused;

    static RezTween Start(GameObject target, float duration, float from, float to, string[] options)
    {
        tweens.RemoveAll(t => t.target == target && target != null);
        var tween = new RezTween { target = target, duration = duration, from = from, to = to };
        foreach (var option in options)
        {
            var value = option.Substring(option.IndexOf(':') + 1);
            if (option.StartsWith("delay:")) tween.delay = float.Parse(value, CultureInfo.InvariantCulture);
            if (option.StartsWith("repeat:")) tween.repeat = int.Parse(value);
            if (option.StartsWith("yoyo:")) tween.yoyo = bool.Parse(value);
            if (option == "ease:backOut") tween.ease = t => 1 + 2.70158f * (t - 1) * (t - 1) * (t - 1) + 1.70158f * (t - 1) * (t - 1);
            if (option == "ease:backIn") tween.ease = t => t * t * (2.70158f * t - 1.70158f);
        }
        tweens.Add(tween);
        return tween;
    }

    public static RezTween ScaleTo(GameObject target, float duration, float scale, params string[] options) =>
        Start(target, duration, target.transform.localScale.x, scale, options);

    /// <summary>Sets the scale to the given one at once and tweens back to the present one.</summary>
    public static RezTween ScaleFrom(GameObject target, float duration, float scale, params string[] options)
    {
        var tween = Start(target, duration, scale, target.transform.localScale.x, options);
        target.transform.localScale = Vector3.one * scale;
        return tween;
    }

    public static RezTween DelayedCall(float delay, Action call)
    {
        var tween = Start(null, 0, 0, 0, new[] { RezTweenOptions.Delay(delay) });
        tween.call = call;
        return tween;
    }

    public void Restart()
    {
        elapsed = 0;
        paused = false;
        if (!tweens.Contains(this))
            tweens.Add(this);
    }

    public void Pause() => paused = true;

    /// <summary>Called once a frame by the player loop.</summary>
    internal static void Update()
    {
        foreach (var tween in tweens.ToList())
            if (!tween.paused)
                Runtime.Safely(tween.Step);
    }

    void Step()
    {
        if (!(target is null) && target == null)
        {
            tweens.Remove(this);
            return;
        }
        elapsed += Time.deltaTime;
        if (elapsed < delay)
            return;
        float runs = duration <= 0 ? float.PositiveInfinity : (elapsed - delay) / duration;
        bool done = repeat >= 0 && runs > repeat + 0.9999f;
        int run = done ? repeat : (int)runs;
        float t = done ? 1 : runs - run;
        if (yoyo && run % 2 == 1)
            t = 1 - t;
        if (target != null)
            target.transform.localScale = Vector3.one * (from + (to - from) * ease(t));
        if (done)
        {
            tweens.Remove(this);
            call?.Invoke();
            OnComplete?.Invoke();
        }
    }
}
