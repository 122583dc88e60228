// A small working replacement for the LeanTween tweening library: scale or move an object over a time
// (scaled time), then call the completion action once. A destroyed object's tween is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTDescr
{
    internal GameObject target;
    internal bool scales;
    internal Vector3 from;
    internal Vector3 to;
    internal float duration;
    internal float elapsed;
    internal Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }
}

public static class LeanTween
{
    internal static List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, true, gameObject.transform.localScale, to, time);
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, false, gameObject.transform.position, to, time);
    }

    static LTDescr Add(GameObject target, bool scales, Vector3 from, Vector3 to, float time)
    {
        LTDescr tween = new LTDescr();
        tween.target = target;
        tween.scales = scales;
        tween.from = from;
        tween.to = to;
        tween.duration = time;
        tweens.Add(tween);
        return tween;
    }

    /// <summary>Called by the engine stand-in once a frame, after the coroutines.</summary>
    internal static void Update(float deltaTime)
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (tween.target == null)
            {
                tweens.Remove(tween);
                continue;
            }
            tween.elapsed += deltaTime;
            float part = tween.duration <= 0 ? 1 : Math.Min(1, tween.elapsed / tween.duration);
            Vector3 value = tween.from + (tween.to - tween.from) * part;
            if (tween.scales)
                tween.target.transform.localScale = value;
            else
                tween.target.transform.position = value;
            if (part >= 1)
            {
                tweens.Remove(tween);
                try
                {
                    if (tween.onComplete != null)
                        tween.onComplete();
                }
                catch (Exception error)
                {
                    Engine.Report(error);
                }
            }
        }
    }
}
