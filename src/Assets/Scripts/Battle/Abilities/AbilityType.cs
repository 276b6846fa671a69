/// <summary>
/// Ability kinds; every ability built in GameAssets uses FrontAttack.
/// </summary>
public enum AbilityType
{
    FrontAttack,
    FrontSupport,
    FrontMove,
    BackMove
}
