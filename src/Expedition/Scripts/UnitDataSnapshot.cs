/*
 * Keeps one player unit's data across battles: the Unit asset for identity and abilities, plus a
 * CombStats that starts at full health and is replaced by the combatant's stats after a battle.
 * When passed back to Combatant.InitializeCombatant as ICombatData, it makes the next battle start
 * from the stored health and stats.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class UnitDataSnapshot : ICombatData
{
    public Unit UnitDataSO { get; private set; }
    public CombStats Stats { get; private set; }
    public bool IsSelectedForExpedition { get; private set; }
    public int UnitID { get; private set; }

    public UnitDataSnapshot(Unit newSO, int indexTracker)
    {
        UnitDataSO = newSO;
        Stats = new CombStats(newSO.GetMaxHealth(), newSO.GetMaxHealth(), newSO.GetAttack(), newSO.GetSpeed(), newSO.GetDefense(), newSO.GetDamageReduction());

        UnitID = indexTracker;
    }

    public void UpdateState(Combatant combatant)
    {
        // Stores the combatant's CombStats object itself, not a copy, so later changes to that
        // object show up here until Combatant builds a new one on its next initialization.
        Stats = combatant.Stats;
    }

    public void UpdateSelectedForExp(bool state)
    {
        IsSelectedForExpedition = state;
    }

    public string GetName()
    {
        return UnitDataSO.GetName();
    }

    public float GetMaxHealth()
    {
        return Stats.MaxHealth;
    }

    public float GetCurrentHealth()
    {
        return Stats.CurrentHealth;
    }

    public float GetAttack()
    {
        return Stats.Attack;
    }

    public float GetSpeed()
    {
        return Stats.Speed;
    }

    public float GetDefense()
    {
        return Stats.Defense;
    }

    public float GetDamageReduction()
    {
        return Stats.DamageReduction;
    }

    public bool IsPlayerControlled()
    {
        return true;
    }

    public List<Ability> GetAbilities()
    {
        return UnitDataSO.GetAbilities();
    }

    public SpecializationType GetSpecializationType()
    {
        return UnitDataSO.GetSpecializationType();
    }

    public LootTable GetLootTable()
    {
        return null;
    }
}
