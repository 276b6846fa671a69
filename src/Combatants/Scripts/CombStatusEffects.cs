/*
 * Tracks the status effects on one combatant in two lists, static and dynamic, plus the combatants
 * it is afraid of. Each Iterate coroutine ticks every effect in its list and then removes the
 * expired ones in a second pass, calling RemoveEffect and raising OnEffectRemoved for each. Static
 * effects get ApplyEffect when added, while dynamic ones only raise OnEffectApplied. Combatant
 * ticks the static list each time it uses an ability.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CombStatusEffects
{
    public event System.Action<StatusEffect> OnEffectApplied;
    public event System.Action<StatusEffect> OnEffectRemoved;

    public List<StatusEffect> StaticEffects { get; private set; } = new List<StatusEffect>();
    public List<StatusEffect> DynamicEffects { get; private set; } = new List<StatusEffect>();
    public List<Combatant> FearedOf { get; private set; } = new List<Combatant>();

    public IEnumerator IterateDynamic()
    {
        // Expired effects are gathered first because removing from DynamicEffects inside the
        // foreach would make the enumerator throw InvalidOperationException.
        List<StatusEffect> effectsToRemove = new List<StatusEffect>();

        foreach (var effect in DynamicEffects)
        {
            effect.TickEffect();
            if (effect.IsExpired)
            {
                effectsToRemove.Add(effect);
            }
        }
        foreach (var effect in effectsToRemove)
        {
            DynamicEffects.Remove(effect);
            effect.RemoveEffect();
            OnEffectRemoved?.Invoke(effect);
        }

        effectsToRemove.Clear();
        yield return null;
    }

    /// <summary>
    /// Same tick-then-remove pass as IterateDynamic, run over StaticEffects; Combatant.UsedAbility
    /// starts it once per ability use.
    /// </summary>
    public IEnumerator IterateStatic()
    {
        List<StatusEffect> effectsToRemove = new List<StatusEffect>();

        foreach (var effect in StaticEffects)
        {
            effect.TickEffect();
            if (effect.IsExpired)
            {
                effectsToRemove.Add(effect);
            }
        }
        foreach (var effect in effectsToRemove)
        {
            StaticEffects.Remove(effect);
            effect.RemoveEffect();
            OnEffectRemoved?.Invoke(effect);
        }

        effectsToRemove.Clear();
        yield return null;
    }

    public void AddStaticEffect(StatusEffect effect)
    {
        StaticEffects.Add(effect);
        effect.ApplyEffect();
        OnEffectApplied?.Invoke(effect);
    }

    public void AddDynamicEffect(StatusEffect effect)
    {
        DynamicEffects.Add(effect);
        OnEffectApplied?.Invoke(effect);
    }

    public void AddFeared(Combatant target)
    {
        FearedOf.Add(target);
    }

    public void RemoveFeared(Combatant target)
    {
        FearedOf.Remove(target);
    }

    /// <summary>
    /// Empties all three lists without calling RemoveEffect or raising OnEffectRemoved on the
    /// effects being dropped.
    /// </summary>
    public void Reset()
    {
        StaticEffects.Clear();
        DynamicEffects.Clear();
        FearedOf.Clear();
    }

    /// <summary>
    /// Checks static effects before dynamic ones and returns on the first match; the is test also
    /// matches subclasses of T.
    /// </summary>
    public bool HasEffect<T>() where T : StatusEffect
    {
        // Check static effects
        foreach (var effect in StaticEffects)
        {
            if (effect is T)
            {
                return true;
            }
        }

        // Check dynamic effects
        foreach (var effect in DynamicEffects)
        {
            if (effect is T)
            {
                return true;
            }
        }

        return false;
    }
}
