// Working replacement for the LeanTween tween library: the calls the game makes move, scale, turn,
// fade or count values frame by frame with their ease, and call onComplete once at the end. A tween
// starts from the value its target has at its first update, and a zero-time tween lands on the next frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LTDescr
{
    internal GameObject target;
    internal float time, passed;
    internal int frame;
    internal Func<Action<float>> start;
    internal Action<float> apply;
    internal Func<float, float> ease = t => t;
    internal Action onComplete;

    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    public LTDescr setEaseInBack() { ease = t => t * t * (2.70158f * t - 1.70158f); return this; }

    public LTDescr setEaseInExpo() { ease = t => t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1)); return this; }

    public LTDescr setEaseOutBounce()
    {
        ease = t =>
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
            if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
            return n * (t -= 2.625f / d) * t + 0.984375f;
        };
        return this;
    }
}

public static class LeanTween
{
    internal static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LTDescr Add(GameObject target, float time, Func<Action<float>> start)
    {
        var tween = new LTDescr { target = target, time = time, start = start, frame = Runtime.frame };
        tweens.Add(tween);
        return tween;
    }

    static LTDescr To(GameObject go, float time, Func<Vector3> get, Action<Vector3> set, Vector3 to) =>
        Add(go, time, () => { var from = get(); return t => set(Vector3.LerpUnclamped(from, to, t)); });

    static LTDescr To(GameObject go, float time, Func<float> get, Action<float> set, float to) =>
        Add(go, time, () => { var from = get(); return t => set(from + (to - from) * t); });

    public static LTDescr move(GameObject go, Vector3 to, float time) =>
        To(go, time, () => go.transform.position, v => go.transform.position = v, to);

    public static LTDescr moveLocal(GameObject go, Vector3 to, float time) =>
        To(go, time, () => go.transform.localPosition, v => go.transform.localPosition = v, to);

    public static LTDescr moveLocalX(GameObject go, float to, float time) =>
        To(go, time, () => go.transform.localPosition.x, x => go.transform.localPosition = new Vector3(x, go.transform.localPosition.y, go.transform.localPosition.z), to);

    public static LTDescr moveLocalY(GameObject go, float to, float time) =>
        To(go, time, () => go.transform.localPosition.y, y => go.transform.localPosition = new Vector3(go.transform.localPosition.x, y, go.transform.localPosition.z), to);

    /// <summary>A RectTransform's anchored position is its local position in this stand-in.</summary>
    public static LTDescr moveX(RectTransform rect, float to, float time) => moveLocalX(rect.gameObject, to, time);

    public static LTDescr moveY(RectTransform rect, float to, float time) => moveLocalY(rect.gameObject, to, time);

    public static LTDescr scale(GameObject go, Vector3 to, float time) =>
        To(go, time, () => go.transform.localScale, v => go.transform.localScale = v, to);

    public static LTDescr scale(RectTransform rect, Vector3 to, float time) => scale(rect.gameObject, to, time);

    public static LTDescr scaleY(GameObject go, float to, float time) =>
        To(go, time, () => go.transform.localScale.y, y => go.transform.localScale = new Vector3(go.transform.localScale.x, y, go.transform.localScale.z), to);

    public static LTDescr rotateZ(GameObject go, float to, float time) =>
        To(go, time, () => go.transform.localEulerAngles.z, z => go.transform.localEulerAngles = new Vector3(go.transform.localEulerAngles.x, go.transform.localEulerAngles.y, z), to);

    /// <summary>Fades the object's sprite.</summary>
    public static LTDescr alpha(GameObject go, float to, float time)
    {
        var renderer = go.GetComponent<SpriteRenderer>();
        // Only a SpriteRenderer's colour is faded here, and an object without one keeps its look
        // while the tween still runs its time and onComplete. LeanTween itself fades the object's
        // material.
        return To(go, time, () => renderer == null ? to : renderer.color.a, a => { if (renderer != null) renderer.color.a = a; }, to);
    }

    public static LTDescr value(GameObject go, Action<float> callOnUpdate, float from, float to, float time) =>
        Add(go, time, () => t => callOnUpdate(from + (to - from) * t));

    /// <summary>Called once a frame by the player loop; tweens of destroyed objects are dropped.</summary>
    internal static void Update()
    {
        foreach (var tween in tweens.Where(t => t.frame < Runtime.frame).ToList())
        {
            if (tween.target == null)
            {
                tweens.Remove(tween);
                continue;
            }
            tween.passed += Time.deltaTime;
            float t = tween.time <= 0 || tween.passed / tween.time > 0.9999f ? 1 : tween.passed / tween.time;
            if (t >= 1)
                tweens.Remove(tween);
            Runtime.Safely(() =>
            {
                tween.apply ??= tween.start();
                tween.apply(tween.ease(t));
                if (t >= 1)
                    tween.onComplete?.Invoke();
            });
        }
    }
}
