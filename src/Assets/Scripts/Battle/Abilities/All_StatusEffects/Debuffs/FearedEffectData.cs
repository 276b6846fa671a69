/*
 * Factory asset that builds a FearedEffect from caster, target and duration. The potency argument
 * exists for the shared signature and is dropped.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Feared Effect Data", menuName = "Status Effects/Debuffs/Feared Effect Data")]
public class FearedEffectData : StatusEffectData
{
    public override StatusEffect CreateStatusEffect(Combatant caster, Combatant target, int duration, float potency)
    {
        return new FearedEffect(this, caster, target, duration);
    }
}
