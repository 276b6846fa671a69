/*
 * Executes one ability use in three phases: matching pre-actions, then the initiator's main
 * ability, then matching reactions, each run through TurnExecutionManager as a coroutine on the
 * initiator. Pre-actions and reactions are fetched from BattleController for this initiator,
 * target and ability, and run in queue order, skipping any whose target has died. Combatant states
 * are checked after each executed step and after each phase.
 */
using System.Collections;
using System.Collections.Generic;

public class SequenceAction
{
    public Queue<(Combatant Initiator, Ability Ability, Combatant Target)> PreActions { get; private set; } =
          new Queue<(Combatant Initiator, Ability Ability, Combatant Target)>();

    public Queue<(Combatant Initiator, Ability Ability, Combatant Target)> Reactions { get; private set; } =
        new Queue<(Combatant Initiator, Ability Ability, Combatant Target)>();

    Ability InitiatorAbility;

    readonly Combatant Initiator;
    readonly Combatant Target;

    public SequenceAction(Combatant initiator, Ability initiatorAbility)
    {
        Initiator = initiator;
        InitiatorAbility = initiatorAbility;
        // The target is fixed when the action is built, so a later change of target in
        // BattleController does not affect this action.
        Target = BattleController.Instance.GetTargetedCombatant(Initiator);
    }

    public IEnumerator PerformAction()
    {
        //Queue PreActions
        foreach (var action in BattleController.Instance.GetMatchingPreActions(Initiator, Target, InitiatorAbility))
        {
            PreActions.Enqueue(action);
        }

        //Evaluate Preactions
        while (true)
        {
            if (PreActions.Count == 0)
            {
                break;
            }

            var action = PreActions.Dequeue();
            var actionInitiator = action.Initiator;
            var actionAbility = action.Ability;
            var actionTarget = action.Target;

            // A skipped action is dropped without running and without a state check.
            if (!actionTarget.IsAlive)
            {
                continue;
            }

            // Waiting on the nested coroutine makes each action finish before the next one starts.
            yield return Initiator.StartCoroutine(TurnExecutionManager.Instance.ExecuteAbilitySequence(actionInitiator, actionTarget, actionAbility));

            BattleController.Instance.CheckCombatantStates();
        }

        PreActions.Clear();

        BattleController.Instance.CheckCombatantStates();

        //Perform Main Action
        yield return Initiator.StartCoroutine(TurnExecutionManager.Instance.ExecuteAbilitySequence(Initiator, Target, InitiatorAbility));

        BattleController.Instance.CheckCombatantStates();

        //Queue Up Reactions
        foreach (var reaction in BattleController.Instance.GetMatchingReactions(Initiator, Target, InitiatorAbility))
        {
            Reactions.Enqueue(reaction);
        }

        while (true)
        {
            if (Reactions.Count == 0)
            {
                break;
            }

            var action = Reactions.Dequeue();
            var actionInitiator = action.Initiator;
            var actionAbility = action.Ability;
            var actionTarget = action.Target;

            if (!actionTarget.IsAlive)
            {
                continue;
            }

            yield return Initiator.StartCoroutine(TurnExecutionManager.Instance.ExecuteAbilitySequence(actionInitiator, actionTarget, actionAbility));

            BattleController.Instance.CheckCombatantStates();
        }

        Reactions.Clear();

        BattleController.Instance.CheckCombatantStates();
    }
}
