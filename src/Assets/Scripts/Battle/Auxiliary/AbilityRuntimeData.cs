/*
 * Per-combatant runtime bookkeeping for abilities: the owned ability list, a cooldown counter and
 * an integer state per ability (Swipe uses the state as a reaction count), and the current caster,
 * target and original target. Cooldowns start at 0 when an ability is added, are set to the
 * ability's Cooldown on use, and drop by one on each IterateCooldowns call. BattleConcluded zeroes
 * all counters but keeps the abilities, while FullClear empties everything.
 */
using System.Collections;
using System.Collections.Generic;
using System.Transactions;
using UnityEngine;

public class AbilityRuntimeData
{
    public List<Ability> AllAbilities { get; private set; } = new List<Ability>();
    [field: SerializeField] public Combatant OriginalTarget { get; private set; }
    [field: SerializeField] public Combatant Target { get; private set; }
    [field: SerializeField] public Combatant Caster { get; private set; }

    public Dictionary<Ability, int> AbilityCooldowns { get; private set; } = new Dictionary<Ability, int>();

    public Dictionary<Ability, int> AbilityStates { get; private set; } = new Dictionary<Ability, int> { };

    public void AddAbility(Ability ability)
    {
        AllAbilities.Add(ability);
        // Dictionary.Add throws if the same ability is added twice.
        AbilityCooldowns.Add(ability, 0);
    }

    public void SetOriginalTarget(Combatant target)
    {
        OriginalTarget = target;
    }

    public void SetTarget(Combatant target)
    {
        Target = target;
    }

    public void SetCaster(Combatant caster)
    {
        Caster = caster;
    }

    public int GetCurrentCooldown(Ability ability)
    {
        // An ability that was never added reads as cooldown 0.
        AbilityCooldowns.TryGetValue(ability, out int cooldown);
        return cooldown;
    }

    public void ApplyCooldown(Ability ability)
    {
        // Assigning through the indexer also inserts the ability if it was missing.
        AbilityCooldowns[ability] = ability.Cooldown;
    }

    public IEnumerator IterateCooldowns()
    {
        // The keys come from a copy, so writing values back into AbilityCooldowns does not touch
        // the collection being enumerated.
        var keys = new Dictionary<Ability, int>(AbilityCooldowns).Keys;

        foreach (Ability key in keys)
        {
            // Floors at zero: a cooldown of 2 goes to 1, then 0, and then stays at 0.
            if (AbilityCooldowns[key] > 0)
            {
                AbilityCooldowns[key]--;
            }
        }

        yield return null; 
    }

    public void ResetSequenceState()
    {
        foreach (var key in new List<Ability>(AbilityStates.Keys))
        {
            AbilityStates[key] = 0;
        }
    }

    public void BattleConcluded()
    {
        foreach(var key in new List<Ability>(AbilityCooldowns.Keys))
        {
            AbilityCooldowns[key] = 0;
        }

        foreach(var key in new List<Ability>(AbilityStates.Keys))
        {
            AbilityStates[key] = 0;
        }
    }

    public void FullClear()
    {
        AllAbilities.Clear();
        AbilityCooldowns.Clear();
        AbilityStates.Clear();
        OriginalTarget = null;
        Target = null;
        Caster = null;
    }
}
