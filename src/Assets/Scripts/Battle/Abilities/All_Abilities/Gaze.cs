/*
 * Gaze moves in, plays its sound, deals damage and applies the ability's status effect, then
 * finishes the animation, restores states and waits half a second.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Gaze", menuName = "Abilities/Single Target/Gaze")]
public class Gaze : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new MoveAction(caster, target, 1f);

        // Runs when enumeration resumes after the MoveAction, so the sound starts before the
        // damage action is yielded.
        BatAudioEvents.Instance.PlaySingleTargetAbilitySound("Gaze SFX");

        yield return new DamageAction(caster, target, this);

        yield return new ApplyEffectsAction(caster, target, this);

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.5f);
    }
}
