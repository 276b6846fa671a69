/*
 * Designer-made asset describing one enemy type, created from the Pawns menu and read through
 * ICombatData when a Combatant is initialized. It supplies stats, abilities, specialization and a
 * loot table, plus a name, description, sprite and animator controller for presentation.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
[CreateAssetMenu(fileName = "NewEnemy", menuName = "Pawns/New Enemy")]
public class Enemy : ScriptableObject, ICombatData
{
    [SerializeField] string enemyName;
    [SerializeField] string enemyDescription;

    [SerializeField] float maxHealth;
    [SerializeField] float currentHealth;
    [SerializeField] float attack;
    [SerializeField] float speed;
    [SerializeField] float defense;
    [SerializeField] float damageReduction;

    [SerializeField] List<Ability> abilities;

    [SerializeField] SpecializationType specializationType;
    [SerializeField] LootTable lootTable;

    [SerializeField] Sprite enemySprite;
    [SerializeField] RuntimeAnimatorController animatorController;
    [SerializeField] float deathTime;

    public string GetName()
    {
        return enemyName;
    }

    public string GetDescription()
    {
        return enemyDescription;
    }

    public float GetMaxHealth()
    {
        return maxHealth;
    }

    /// <summary>
    /// Returns maxHealth, so each combatant built from this asset starts the battle at full health.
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
        return damageReduction;
    }

    /// <summary>
    /// Always false, which makes Combatant.Die roll this enemy's loot table on death.
    /// </summary>
    public bool IsPlayerControlled()
    {
        return false;
    }

    /// <summary>
    /// Returns the serialized list itself; Combatant.InitializeCombatant only reads it to register
    /// each ability.
    /// </summary>
    public List<Ability> GetAbilities()
    {
        return abilities;
    }

    public LootTable GetLootTable()
    {
        return lootTable;
    }

    public SpecializationType GetSpecializationType()
    {
        return specializationType;
    }

    public Sprite GetSprite()
    {
        return enemySprite;
    }

    public RuntimeAnimatorController GetAnimatorController()
    {
        return animatorController;
    }
}
