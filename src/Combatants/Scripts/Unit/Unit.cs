/*
 * Designer-made asset for one player unit type, created from the Pawns menu and read through
 * ICombatData. It holds base stats, abilities, specialization and presentation data, and
 * UnitDataSnapshot wraps it to keep a unit's changing stats between battles.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "NewUnit", menuName = "Pawns/New Unit")]
public class Unit : ScriptableObject, ICombatData
{
    [SerializeField] List<Ability> abilities = new List<Ability>();
    [SerializeField] string unitName;
    [SerializeField] string unitDescription;
    [SerializeField] string subtype;

    [SerializeField] float maxHealth;
    [SerializeField] float attack;
    [SerializeField] float speed;
    [SerializeField] float defense;
    [SerializeField] float reduction;

    [SerializeField] SpecializationType specializationType;

    [SerializeField] Sprite sprite;
    [SerializeField] RuntimeAnimatorController animatorController;
    [SerializeField] float deathTime;

    /// <summary>
    /// Always true, so Combatant.Die never rolls loot for units.
    /// </summary>
    public bool IsPlayerControlled()
    {
        return true;
    }

    public string GetName()
    {
        return unitName;
    }

    public string GetDescription()
    {
        return unitDescription;
    }

    public string GetSubtype()
    {
        return subtype;
    }

    public float GetMaxHealth()
    {
        return maxHealth;
    }

    /// <summary>
    /// Returns maxHealth, so a combatant built straight from this asset starts at full health.
    /// </summary>
    public float GetCurrentHealth()
    {
        return maxHealth;
    }

    public float GetAttack()
    {
        return attack;
    }

    public float GetSpeed()
    {
        return speed;
    }

    public float GetDefense()
    {
        return defense;
    }

    public float GetDamageReduction()
    {
        return reduction;
    }

    public List<Ability> GetAbilities()
    {
        return abilities;
    }

    public SpecializationType GetSpecializationType()
    {
        return specializationType;
    }

    public Sprite GetSprite()
    {
        return sprite;
    }

    public RuntimeAnimatorController GetAnimatorController()
    {
        return animatorController;
    }

    /// <summary>
    /// Units drop nothing; Combatant.Die only reads the loot table of combatants that are not
    /// player-controlled.
    /// </summary>
    public LootTable GetLootTable()
    {
        return null;
    }
}
