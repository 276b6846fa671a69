/// <summary>
/// Combatant roles; every enemy in GameAssets is SingleTarget, units vary.
/// </summary>
public enum SpecializationType
{
    AOE,
    SingleTarget,
    Tank
}
