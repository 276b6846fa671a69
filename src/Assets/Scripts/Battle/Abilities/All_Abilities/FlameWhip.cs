/*
 * Flame Whip moves in and hits once, hits again if the target is burned, and ends with an
 * animation finish, a state restore and a 0.25 second wait.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(fileName = "Flame Whip", menuName = "Abilities/Single Target/Flame Whip")]
public class FlameWhip : Ability
{

    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new MoveAction(caster, target, 1f);

        yield return new DamageAction(caster, target, this);

        // Checked lazily, after the first DamageAction has been handed to the consumer. A burned
        // target gets an extra finish, restore and second hit before the common ending.
        if (target.StatusEffects.HasEffect<BurnedEffect>())
        {
            yield return new FinishAbilityAnimationAction(this);

            yield return new ReturnCombatantStatesAction(caster, target);

            yield return new DamageAction(caster, target, this);
        }

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.25f);
    }
}
