/*
 * Bite moves the caster to the target, deals one hit, finishes the animation, restores both
 * combatants' states and waits half a second.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Bite", menuName = "Abilities/Main/Single Target/Bite")]
public class Bite : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new MoveAction(caster, target, 1f);

        yield return new DamageAction(caster, target, this);

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.5f);
    }

    /// <summary>
    /// Always qualifies as a combo, whatever the initiator, target or ability ID.
    /// </summary>
    public override bool ComboCondition(Combatant initiator, Combatant target, string abilityID)
    {
        return true;
    }
}
