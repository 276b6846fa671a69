/*
 * Burn changes nothing on application. Each tick first counts down the duration through the base
 * class and then deals potency damage to the target, with both TakeDamage flags false.
 */
using UnityEngine;

public class BurnedEffect : StatusEffect
{
    private readonly float potency;

    public BurnedEffect(StatusEffectData statusEffectData, Combatant caster, Combatant target, int duration, float potency) : base (statusEffectData, caster, target, duration)
    {
        this.potency = potency;
    }

    public override void ApplyEffect() { }

    public override void TickEffect()
    {
        base.TickEffect();

        target.TakeDamage(potency, false, false);
    }

    public override void RemoveEffect()
    {
        base.RemoveEffect();
    }
}
