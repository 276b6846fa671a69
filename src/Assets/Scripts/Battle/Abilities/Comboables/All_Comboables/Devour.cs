/*
 * Devour hits the target in place, without a MoveAction, then finishes the animation, restores
 * both combatants' states and waits half a second. It keeps the base false answer for every
 * condition.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Devour", menuName = "Abilities/Combo/Single Target/Devour")]
public class Devour : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new DamageAction(caster, target, this);

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.5f);
    }
}
