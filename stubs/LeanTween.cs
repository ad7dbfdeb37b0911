// Stand-in for the LeanTween library: linear tweens of scale, position and rotation over game time,
// driven by a hidden persistent updater object. Easing is accepted but only visual, so ignored.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutQuad, easeInOutSine }

public class LTDescr
{
    internal GameObject target;
    internal Action<Vector3> apply;
    internal Vector3 from, to;
    internal float duration;
    internal float elapsed;
    internal int loops;               // 0: once, -1: ping-pong forever, n: n ping-pongs
    internal Action onComplete;

    public LTDescr setLoopPingPong() { loops = -1; return this; }
    public LTDescr setLoopPingPong(int loops) { this.loops = loops; return this; }
    public LTDescr setEase(LeanTweenType easeType) { return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    // Returns true when the tween has ended.
    internal bool Advance(float seconds)
    {
        elapsed += seconds;
        float legs = duration <= 0f ? float.MaxValue : elapsed / duration;
        bool ended = loops == 0 ? legs >= 1f : loops > 0 && legs >= 2 * loops;
        if (ended) { apply(loops == 0 ? to : from); return true; }
        if (loops == 0) { apply(Lerp(from, to, legs)); return false; }
        int leg = (int)legs;
        float part = legs - leg;
        apply(leg % 2 == 0 ? Lerp(from, to, part) : Lerp(to, from, part));
        return false;
    }

    static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + t * (b - a); }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static GameObject updater;

    /// <summary>
    /// The maxSimultaneousTweens argument is ignored, so any number of tweens may run at once,
    /// whereas LeanTween caps them at the count given to init.
    /// </summary>
    public static void init(int maxSimultaneousTweens)
    {
        if (updater != null) return;
        updater = new GameObject("~LeanTween");
        UnityEngine.Object.DontDestroyOnLoad(updater);
        updater.AddComponent<LeanTweenUpdater>();
    }

    public static LTDescr scale(GameObject go, Vector3 to, float time) { return Add(go, go.transform.localScale, to, time, v => go.transform.localScale = v); }
    public static LTDescr move(GameObject go, Vector3 to, float time) { return Add(go, go.transform.position, to, time, v => go.transform.position = v); }
    public static LTDescr rotate(GameObject go, Vector3 to, float time) { return Add(go, go.transform.eulerAngles, to, time, v => go.transform.eulerAngles = v); }

    public static void cancel(GameObject go) { cancel(go, false); }

    public static void cancel(GameObject go, bool callOnComplete)
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (!ReferenceEquals(tween.target, go)) continue;
            tweens.Remove(tween);
            if (callOnComplete) tween.onComplete?.Invoke();
        }
    }

    public static void cancelAll() { tweens.Clear(); }

    static LTDescr Add(GameObject go, Vector3 from, Vector3 to, float time, Action<Vector3> apply)
    {
        init(0);
        LTDescr tween = new LTDescr { target = go, from = from, to = to, duration = time, apply = apply };
        tweens.Add(tween);
        return tween;
    }

    internal static void Update(float seconds)
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (!tweens.Contains(tween)) continue;
            // A tween whose object is destroyed is dropped.
            if (tween.target == null) { tweens.Remove(tween); continue; }
            if (!tween.Advance(seconds)) continue;
            tweens.Remove(tween);
            if (tween.onComplete != null) StandIn.Engine.Try(tween.onComplete);
        }
    }
}

class LeanTweenUpdater : MonoBehaviour
{
    void Update() { LeanTween.Update(Time.deltaTime); }
}
