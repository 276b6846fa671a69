// Stand-in for LTDescr (LeanTween): one tween; at its end it sets its end value, then calls its update and complete actions.
using System;
using UnityEngine;

public class LTDescr
{
    internal GameObject target;
    internal double endTime;
    internal float endValue;
    internal Action finish;
    private Action<float> onUpdate;
    private Action onComplete;

    public LTDescr setEase(LeanTweenType easeType)
    {
        return this;
    }

    public LTDescr setEaseOutQuad()
    {
        return this;
    }

    public LTDescr setEaseInQuad()
    {
        return this;
    }

    public LTDescr setEaseOutSine()
    {
        return this;
    }

    public LTDescr setOnUpdate(Action<float> onUpdate)
    {
        this.onUpdate = onUpdate;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    internal void End()
    {
        finish?.Invoke();
        onUpdate?.Invoke(endValue);
        onComplete?.Invoke();
    }
}
