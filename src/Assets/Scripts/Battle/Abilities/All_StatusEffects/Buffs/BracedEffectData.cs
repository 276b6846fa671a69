/*
 * Factory asset that builds a BracedEffect for a caster and target, passing duration and potency
 * straight through.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Braced Effect", menuName = "Status Effects/Buff/Braced Effect Data")]
public class BracedEffectData : StatusEffectData
{
    public override StatusEffect CreateStatusEffect(Combatant caster, Combatant target, int duration, float potency)
    {
        return new BracedEffect(this, caster, target, duration, potency);
    }
}
