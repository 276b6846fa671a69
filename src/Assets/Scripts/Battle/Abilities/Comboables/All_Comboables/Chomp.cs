/*
 * Chomp deals one hit with no approach move, then finishes the animation, restores states and
 * waits half a second.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Chomp", menuName = "Abilities/Combo/Single Target/Chomp")]
public class Chomp : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new DamageAction(caster, target, this);

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.5f);
    }

    public override bool ComboCondition(Combatant initiator, Combatant target, string abilityID)
    {
        // Qualifies as a combo only below 15 percent health. With MaxHealth 200 the cut-off is 30,
        // so 29 qualifies and 30 does not.
        if (target.Stats.CurrentHealth < target.Stats.MaxHealth * 0.15f)
            return true;

        return false;
    }
}
