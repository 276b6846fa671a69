/*
 * Weakened lowers the target's attack by potency while active and adds it back on removal, so a
 * matching pair of calls nets to zero.
 */
using UnityEngine;

public class WeakenedEffect : StatusEffect
{
    private readonly float potency;

    public WeakenedEffect(StatusEffectData statusEffectData, Combatant caster, Combatant target, int duration, float potency) : base(statusEffectData, caster, target, duration)
    {
        this.potency = potency;
    }

    public override void ApplyEffect()
    {
        target.Stats.ModifyAttack(-potency);
    }

    public override void RemoveEffect()
    {
        target.Stats.ModifyAttack(potency);
    }
}
