/*
 * Factory asset that builds a BurnedEffect for a caster and target, passing duration and potency
 * straight through.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Burned Effect", menuName = "Status Effects/DOT/Burned Effect Data")]
public class BurnedEffectData : StatusEffectData
{
    public override StatusEffect CreateStatusEffect(Combatant caster, Combatant target, int duration, float potency)
    {
        return new BurnedEffect(this, caster, target, duration, potency);
    }
}
