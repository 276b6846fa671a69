/*
 * Factory asset that builds an AfflictionEffect for a caster and target, passing duration and
 * potency straight through.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Affliction Effect Data", menuName = "Status Effects/Debuffs/Affliction Effect Data")]
public class AfflictionEffectData : StatusEffectData
{
    public override StatusEffect CreateStatusEffect(Combatant caster, Combatant target, int duration, float potency)
    {
        return new AfflictionEffect(this, caster, target, duration, potency);
    }
}
