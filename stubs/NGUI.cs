/*
 * Stand-in for NGUI's tweens (TweenPosition, TweenScale), a UI package that no registry serves:
 * each moves a factor between 0 and 1 over its duration as the clock runs, on real time as NGUI's
 * do by default, and raises onFinished when it reaches the end it plays towards. Nothing is moved
 * on screen.
 */
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();
    readonly Callback callback;
    public EventDelegate(Callback callback) { this.callback = callback; }
    public void Execute() { callback(); }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 0.5f;
    public float factor;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    int direction = 1;

    public void ResetToBeginning() { factor = direction > 0 ? 0f : 1f; }
    public void PlayForward() { direction = 1; enabled = true; }
    public void PlayReverse() { direction = -1; enabled = true; }

    void Update()
    {
        factor += direction * Time.unscaledDeltaTime / duration;
        factor = factor < 0f ? 0f : factor > 1f ? 1f : factor;
        if (factor == (direction > 0 ? 1f : 0f))
        {
            enabled = false;
            foreach (var d in onFinished.ToArray()) d.Execute();
        }
    }
}

public class TweenPosition : UITweener { }

public class TweenScale : UITweener { }
