/*
 * Gathers one action per combatant before a round runs, walking every player unit and then every
 * active enemy in turn. Player units wait for UI events relayed through BatDataEvents: picking an
 * ability or a chain link starts a TargetSelectionLoop coroutine. That loop waits for the needed
 * picks, queues the action, then sets isComplete, which releases the waiting
 * PrepareCombatantAction. Enemies ask their EnemyAI for an ability and target instead. The
 * selection fields are shared between the event handlers and the running coroutine, so each new
 * pick clears them before a fresh loop starts.
 */
using System;
using System.Collections;
using UnityEngine;

public class ActionSelectSystem : MonoBehaviour
{
    private ChainLinkSystem chainLinkSystem;
    private RoundExecutionSystem roundExecutionSystem;

    /// <summary>
    /// Either an Ability or a ChainLink; TargetSelectionLoop branches on which type it holds.
    /// </summary>
    private IBattleAction actionToPerform;
    private Combatant currentCombatantsTurn;
    private Combatant linkedTarget;
    private Combatant targetSelected;
    private Coroutine selectTargetLoop;
    /// <summary>
    /// Set by TargetSelectionLoop when an action has been queued; PrepareCombatantAction waits on
    /// it.
    /// </summary>
    private bool isComplete;

    private void Start()
    {
        chainLinkSystem = FindAnyObjectByType<ChainLinkSystem>();
        roundExecutionSystem = FindAnyObjectByType<RoundExecutionSystem>();
        BatDataEvents.Instance.OnAbilitySelected += UpdateAbilitySelected;
        BatDataEvents.Instance.OnChainLinkSelected += UpdateToChainSelection;
        BatDataEvents.Instance.OnLinkUnitSelected += UpdateLinkUnitSelected;
        BatDataEvents.Instance.OnTargetSelected += UpdateTargetSelected;
        BatDataEvents.Instance.OnBattleEnded += FullReset;
    }

    private void UpdateTargetSelected(Combatant target)
    {
        targetSelected = target;
    }

    private void UpdateLinkUnitSelected(Combatant unit)
    {
        linkedTarget = unit;
    }

    private void UpdateAbilitySelected(Ability newAbility)
    {
        // Clearing earlier picks first stops a target left from a previous selection from
        // satisfying the new loop's wait at once.
        ResetSelectState();
        if (selectTargetLoop != null)
        {
            StopCoroutine(selectTargetLoop);
        }

        actionToPerform = newAbility;
        selectTargetLoop = StartCoroutine(TargetSelectionLoop());
     
    }

    private void UpdateToChainSelection()
    {
        ResetSelectState();
        if (selectTargetLoop != null)
        {
            StopCoroutine(selectTargetLoop);
        }

        actionToPerform = new ChainLink();
        selectTargetLoop = StartCoroutine(TargetSelectionLoop());
     
    }

    /// <summary>
    /// Each combatant's preparation is awaited in full, followed by a one-second pause, so actions
    /// are gathered strictly one combatant at a time: units first, then enemies.
    /// </summary>
    public IEnumerator WaitForActionsToPopulate()
    {
        foreach (var unitEntry in ExpUnitManager.Instance.GetUnitCombatants())
        {
            yield return StartCoroutine(PrepareCombatantAction(unitEntry.Value));
            yield return new WaitForSeconds(1f);
        }

        foreach (var enemy in BatEnemyManager.Instance.GetActiveCombatants())
        {
            yield return StartCoroutine(PrepareCombatantAction(enemy));
            yield return new WaitForSeconds(1f);
        }
    }

    private IEnumerator PrepareCombatantAction(Combatant currentCombatantsTurn)
    {
        this.currentCombatantsTurn = currentCombatantsTurn;
        // For a player unit, ShowActions displays the ability buttons, and the wait ends only when
        // a selection loop started by a button event sets isComplete.
        if (currentCombatantsTurn.IsPlayerControlled)
        {
            isComplete = false;
            BatEventHub.Instance.ReadyToSelectAction(currentCombatantsTurn);
            yield return new WaitUntil(() => isComplete == true);
            selectTargetLoop = StartCoroutine(TargetSelectionLoop());
        }
        else
        {
            // Item1 is the chosen ability and Item2 its target; a null choice runs the AI's
            // no-target routine and queues nothing.
            Tuple<Ability, Combatant> aiChoice = currentCombatantsTurn.GetComponent<EnemyAI>().DetermineAction();
            if (aiChoice == null)
                yield return StartCoroutine(currentCombatantsTurn.GetComponent<EnemyAI>().NoAvailableTargets());
            else
                BattleController.Instance.AddCombatantAbility(currentCombatantsTurn, aiChoice.Item2, aiChoice.Item1);
        }
    }

    private IEnumerator TargetSelectionLoop()
    {
        // Cleared at the start so the waiting PrepareCombatantAction stays blocked until this
        // particular loop queues its action.
        isComplete = false;
        if(actionToPerform is Ability)
        {
            Ability ability = actionToPerform as Ability;
            yield return new WaitUntil(() => (targetSelected != null));
            BattleController.Instance.AddCombatantAbility(currentCombatantsTurn, targetSelected, ability);
        }
        else
        {
            ChainLink chainLink = actionToPerform as ChainLink;
            
            yield return new WaitUntil(() => (linkedTarget != null));

            // The chain link is accepted only if the caster and the linked unit form a registered
            // specialization pair; enemy targeting is then enabled.
            if (chainLinkSystem.CheckSelectedTargets(currentCombatantsTurn, linkedTarget))
            {
                BatEventHub.Instance.ReadyToSelectTarget();
                yield return new WaitUntil(() => (targetSelected != null));
                roundExecutionSystem.AddCombatantChainLink(currentCombatantsTurn, linkedTarget, targetSelected, chainLink);
            }
            else
            {
                // On a rejected pair the loop ends without setting isComplete, so the unit's turn
                // stays open until a later selection loop completes.
                ResetSelectState();
                StopCoroutine(selectTargetLoop);
                yield break;
            }

        }

        // Nulling the action and the picks after completion leaves no stale state for the next
        // combatant.
        isComplete = true;
        actionToPerform = null;
        ResetSelectState();
    }

    private void ResetSelectState()
    {
        targetSelected = null;
        linkedTarget = null;
        
    }

    private void FullReset()
    {
        actionToPerform = null;
        targetSelected = null;
        linkedTarget = null;
        StopCoroutine(selectTargetLoop);
    }
}
