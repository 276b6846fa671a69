/*
 * Factory asset that builds a WeakenedEffect for a caster and target, passing duration and potency
 * straight through.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "NewWeakenedEffect", menuName = "Status Effects/Debuffs/New Weakened Effect")]
public class WeakenedEffectData : StatusEffectData
{
    public override StatusEffect CreateStatusEffect(Combatant caster, Combatant target, int duration, float potency)
    {
        return new WeakenedEffect(this, caster, target, duration, potency);
    }
}
