/*
 * Braced raises the target's defense by potency while active. RemoveEffect subtracts the same
 * amount, so an apply followed by a remove leaves defense where it was.
 */
using UnityEngine;

public class BracedEffect : StatusEffect
{
    private readonly float potency;

    public BracedEffect(StatusEffectData statusEffectData, Combatant caster, Combatant target, int duration, float potency) : base(statusEffectData, caster, target, duration)
    {
        this.potency = potency;
    }

    public override void ApplyEffect()
    {
        target.Stats.ModifyDefense(potency);
    }

    public override void RemoveEffect()
    {
        target.Stats.ModifyDefense(-potency);
    }
}
