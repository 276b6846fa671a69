/*
 * Fear adds the casting combatant to the target's feared list on application and removes it on
 * removal. No potency is stored or used.
 */
using UnityEngine;

public class FearedEffect : StatusEffect
{
    private Combatant combatantApplying;

    public FearedEffect(StatusEffectData statusEffectData, Combatant caster, Combatant target, int duration) : base(statusEffectData, caster, target, duration)
    {
        combatantApplying = caster;
    }

    public override void ApplyEffect()
    {
        target.StatusEffects.AddFeared(combatantApplying);
    }

    public override void RemoveEffect()
    {
        target.StatusEffects.RemoveFeared(combatantApplying);
    }
}
