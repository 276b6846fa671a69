/*
 * Minor Ignition hits every active enemy at once and tries its status effect on each. It then
 * finishes the animation and restores the caster's and each enemy's states.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Minor Ignition", menuName = "Abilities/AOE/Minor Ignition")]
public class MinorIgnition : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        // Copied once so that damage, effects and state restore all cover the same set of enemies.
        List<Combatant> enemies = new List<Combatant>(BatEnemyManager.Instance.GetActiveCombatants());

        yield return new AOEDamageAction(caster, enemies, this);

        foreach (Combatant enemy in enemies)
        {
            yield return new ApplyEffectsAction(caster, enemy, this);
        }

        yield return new FinishAbilityAnimationAction(this);

        foreach (Combatant enemy in enemies)
        {
            yield return new ReturnCombatantStatesAction(caster, enemy);
        }
    }
}
