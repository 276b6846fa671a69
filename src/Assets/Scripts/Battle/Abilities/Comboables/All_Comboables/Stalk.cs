/*
 * Stalk deals its damage directly the moment enumeration starts, not through a DamageAction. It
 * then yields one 1.5 second wait and plays a sound once enumeration resumes.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Stalk", menuName = "Abilities/Combo/Stalk")]
public class Stalk : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        // Example: with base 10, a range of 1 to 2 and Attack 50, a roll of 1.5 gives 10 + 1.5 ×
        // 50 = 85 damage.
        float randomPotencyFactor = Random.Range(AbilityScalingMin, AbilityScalingMax);
        target.TakeDamage(AbilityBasePotency + randomPotencyFactor * caster.Stats.Attack, false, true);

        yield return new WaitAction(1.5f);

        BatAudioEvents.Instance.PlaySingleTargetAbilitySound("Gaze SFX");
    }
}
