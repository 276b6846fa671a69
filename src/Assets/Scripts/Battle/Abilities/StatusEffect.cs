/*
 * Base for a timed effect on one target. The constructor stores the data asset, caster, target and
 * starting duration, and each TickEffect lowers Duration by one. IsExpired turns true at zero or
 * below, so a duration of 3 expires after three ticks.
 */
using UnityEngine;

public abstract class StatusEffect
{
    public StatusEffectData statusEffectData;
    public int Duration;
    protected Combatant caster;
    protected Combatant target;

    public bool IsExpired
    {
        get { return Duration <= 0; }
    }

    public bool IsNegative
    {
        get { return statusEffectData.IsNegative; }
    }

    public StatusEffect(StatusEffectData statusEffectData, Combatant caster, Combatant target, int duration)
    {
        this.statusEffectData = statusEffectData;
        this.caster = caster;
        this.target = target;
        Duration = duration;
    }

    public virtual void TickEffect()
    {
        Duration--;
    }

    public abstract void ApplyEffect();

    public virtual void RemoveEffect() { }
}
