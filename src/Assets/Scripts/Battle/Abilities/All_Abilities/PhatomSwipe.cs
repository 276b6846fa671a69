/*
 * Same hit sequence as Swipe, but the MoveAction speed is 0.6, and after the half-second wait the
 * caster is explicitly moved back to its base position.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Phantom Swipe", menuName = "Abilities/Single Target/Phatom Swipe")]
public class PhatomSwipe : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new MoveAction(caster, target, 0.6f);

        yield return new DamageAction(caster, target , this);

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.5f);

        yield return new MoveBackToBasePositionAction(caster);
    }
}
