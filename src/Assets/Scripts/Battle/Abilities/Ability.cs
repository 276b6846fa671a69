/*
 * Defines the shared data and hooks for a battle ability stored as a ScriptableObject asset:
 * inspector-set name, cooldown, targeting, animation timing, damage scaling, status effect
 * settings and links to other abilities. Each concrete ability turns one cast into an ordered
 * sequence of BattleAction objects through GetAbilityActions, and other code runs that sequence.
 * The three condition methods return false unless a subclass overrides them, so an ability only
 * qualifies as a pre-action, reaction or combo when it opts in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Ability : ScriptableObject, IBattleAction
{
    [field: SerializeField] public string AbilityName { get; private set; }
    [field: SerializeField] public string AbilityDescription { get; private set; }
    [field: SerializeField] public AbilityType Type {  get; private set; }

    [field: SerializeField] public int Cooldown {  get; private set; }
    [field: SerializeField] public TargetType TargetType {  get; private set; }
    [field: SerializeField] public string AbilityID {  get; private set; }

    // Animation Data
    [field: SerializeField] public float ImpactTime {  get; private set; }
    [field: SerializeField] public float TotalAnimationTime { get; private set; }

    // Damage scale numbers
    [field: SerializeField] public float AbilityBasePotency { get; private set; }
    [field: SerializeField] public float AbilityScalingMin { get; private set; }
    [field: SerializeField] public float AbilityScalingMax { get; private set; }

    // Status Effect Data
    [field: SerializeField] public StatusEffectData StatusEffectData { get; private set; }
    [field: SerializeField] public int EffectDuration { get; private set; }
    [field: SerializeField] public int EffectChance { get; private set; }
    [field: SerializeField] public float EffectPotency { get; private set; }

    // Linking Data
    [field: SerializeField] public Ability PreActionAbility { get; private set; }
    [field: SerializeField] public List<int> PreActionIDs { get; private set; } = new List<int>();
    [field: SerializeField] public Ability ReactionAbility { get; private set; }
    [field: SerializeField] public List<int> ReactionIDs { get; private set; } = new List<int>();
    [field: SerializeField] public Ability ComboAbility {  get; private set; }

    /// <summary>
    /// Subclasses write this as an iterator, so code between yields runs lazily, only when the
    /// consumer asks for the next action.
    /// </summary>
    public abstract IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target);

    /// <summary>
    /// The base answer is false; Swipe overrides ReactionCondition, and Bite and Chomp override
    /// ComboCondition.
    /// </summary>
    public virtual bool PreActionCondition(Combatant thisAbilityCaster, Combatant initator, Combatant target, string abilityID)
    {
        return false;
    }

    public virtual bool ReactionCondition(Combatant thisAbilityCaster, Combatant initator, Combatant target, string abilityID)
    {
        return false;
    }

    public virtual bool ComboCondition(Combatant initiator, Combatant target, string abilityID)
    {
        return false;
    }
}
