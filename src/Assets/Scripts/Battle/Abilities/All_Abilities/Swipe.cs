/*
 * Swipe is a plain single hit that can also fire as a reaction to another combatant's ability.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Swipe", menuName = "Abilities/Reaction/Single Target/Swipe")]
public class Swipe : Ability
{
    public override IEnumerable<BattleAction> GetAbilityActions(Combatant caster, Combatant target)
    {
        yield return new MoveAction(caster, target, 1f);

        yield return new DamageAction(caster, target, this);

        yield return new FinishAbilityAnimationAction(this);

        yield return new ReturnCombatantStatesAction(caster, target);

        yield return new WaitAction(0.5f);
    }

    public override bool ReactionCondition(Combatant thisAbilityCaster, Combatant initator, Combatant target, string abilityID)
    {
        // Creates this ability's counter in the caster's AbilityStates on first use so the indexer
        // lookups below cannot miss.
        if (!thisAbilityCaster.AbilityRuntimeData.AbilityStates.ContainsKey(this))
            thisAbilityCaster.AbilityRuntimeData.AbilityStates.Add(this, 0);

        // Reacts only to a different combatant on the same side, at most four times. The counter
        // climbs from 0 to 4 over four true results and then blocks until ResetSequenceState or
        // BattleConcluded sets it back to 0.
        if (thisAbilityCaster.IsPlayerControlled != initator.IsPlayerControlled || thisAbilityCaster.AbilityRuntimeData.AbilityStates[this] == 4 || thisAbilityCaster == initator)
            return false;

        thisAbilityCaster.AbilityRuntimeData.AbilityStates[this]++;
        return true;
    }
}
