// Stand-in for LeanTween (tweening library): each tween reaches its end value when its time has passed on the game clock.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => gameObject.transform.position = to);
    }

    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => gameObject.transform.localPosition = to);
    }

    public static LTDescr moveY(RectTransform rectTransform, float to, float time)
    {
        return Add(rectTransform.gameObject, time, () => rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, to));
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return Add(gameObject, time, () => gameObject.transform.localScale = to);
    }

    public static LTDescr alpha(RectTransform rectTransform, float to, float time)
    {
        Image image = rectTransform.GetComponent<Image>();
        return Add(rectTransform.gameObject, time, () =>
        {
            Color color = image.color;
            color.a = to;
            image.color = color;
        });
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        return value(gameObject, from, to, time).setOnUpdate(callOnUpdate);
    }

    /// <summary>
    /// LeanTween calls the update action every frame with values eased from the start toward the
    /// end. This stub calls it once, when the time has passed, with only the end value, and ignores
    /// from.
    /// </summary>
    public static LTDescr value(GameObject gameObject, float from, float to, float time)
    {
        LTDescr tween = Add(gameObject, time, null);
        tween.endValue = to;
        return tween;
    }

    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(tween => tween.target == gameObject);
    }

    internal static void Advance(double clock)
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (tween.target == null)
                tweens.Remove(tween);
            else if (clock >= tween.endTime && tweens.Remove(tween))
                Engine.Guard(tween.End);
        }
    }

    internal static void Clear()
    {
        tweens.Clear();
    }

    private static LTDescr Add(GameObject gameObject, float time, Action finish)
    {
        LTDescr tween = new LTDescr { target = gameObject, endTime = Engine.Clock + time - 0.0001, finish = finish };
        tweens.Add(tween);
        return tween;
    }
}
