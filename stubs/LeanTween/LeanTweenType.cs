// Stand-in for LeanTweenType (LeanTween): easing names; the stand-in has no easing curves.
public enum LeanTweenType
{
    /// <summary>
    /// LeanTween defines many more easing types than this one.
    /// </summary>
    easeInOutQuad
}
