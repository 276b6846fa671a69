/*
 * Runs one combatant's turn as a queue of sequence actions, adding a combo follow-up whenever the
 * ability just used meets its combo condition. AddSequenceInitiator must run first, because
 * PerformAllActions starts its coroutines on that initiator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sequence
{
    Queue<SequenceAction> sequenceActions = new Queue<SequenceAction>();
    SequenceAction currentSequenceAction;
    Combatant Initiator;

    public void AddSequenceInitiator(Combatant initiator)
    {
        Ability ability = BattleController.Instance.GetCombatantActions(initiator) as Ability;

        sequenceActions.Enqueue(new SequenceAction(initiator, ability));
        Initiator = initiator;
    }

    public IEnumerator PerformAllActions()
    {

        while (true)
        {
            // Combatant states are checked before every step, and once more when the queue has
            // emptied.
            BattleController.Instance.CheckCombatantStates();

            if (sequenceActions.Count == 0)
            {
                break;
            }

            currentSequenceAction = sequenceActions.Dequeue();

            yield return Initiator.StartCoroutine(currentSequenceAction.PerformAction());

            var ability = BattleController.Instance.GetCombatantActions(Initiator) as Ability;

            if (ability != null)
            {
                // A true ComboCondition enqueues the combo ability as another step for the same
                // initiator, so the loop runs again.
                if (ability.ComboCondition(Initiator, BattleController.Instance.GetTargetedCombatant(Initiator), ability.AbilityID))
                {
                    sequenceActions.Enqueue(new SequenceAction(Initiator, ability.ComboAbility));

                    if (BattleController.Instance.ActionQueue.ContainsKey(Initiator))
                    {
                        var target = BattleController.Instance.GetTargetedCombatant(Initiator);
                        if (BattleController.Instance.ActionQueue[Initiator].ContainsKey(target))
                        {
                            // Replaces the first queued ability for this initiator and target with
                            // the combo ability, but only when both dictionary keys are present.
                            BattleController.Instance.ActionQueue[Initiator][target][0] = ability.ComboAbility;
                        }
                    }
                }
            }
        }
    }
}
