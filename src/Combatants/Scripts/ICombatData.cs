using System.Collections.Generic;

/// <summary>
/// The data a Combatant is initialized from: a Unit, an Enemy or a UnitDataSnapshot.
/// </summary>
public interface ICombatData
{
    float GetMaxHealth();
    /// <summary>
    /// Enemy assets start with currentHealth equal to maxHealth.
    /// </summary>
    float GetCurrentHealth();
    float GetAttack();
    float GetSpeed();
    float GetDefense();
    float GetDamageReduction();
    List<Ability> GetAbilities();
    SpecializationType GetSpecializationType();
    bool IsPlayerControlled();
    LootTable GetLootTable();
}
