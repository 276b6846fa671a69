/// <summary>
/// Target choices for abilities; among GameAssets abilities only Swipe sets one.
/// </summary>
public enum TargetType
{
    Self,
    Initiator,
    InitiatorTarget
}
