/*
 * Runs the execution phase of a round. Player units and then active enemies are collected and
 * sorted by speed, highest first. Each combatant with a queued action then takes its turn in that
 * order: it begins, performs its sequence or chain link, returns to base if it moved, and ticks
 * status effects. After that, deaths are checked and its turn ends. Chain link partners are
 * recorded when the action is queued and looked up when the caster's turn runs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RoundExecutionSystem : MonoBehaviour
{
    /// <summary>
    /// Every finished turn's Sequence is appended here in execution order.
    /// </summary>
    private readonly LinkedList<Sequence> RoundTimeline = new();

    private Sequence currentSequence;

    public List<Combatant> allCombatantSpeeds = new List<Combatant>();

    /// <summary>
    /// Maps each chain link caster to the ally chosen for it; a later entry for the same caster
    /// replaces the earlier one.
    /// </summary>
    private readonly Dictionary<Combatant, Combatant> chainLinkAllies = new();
    
    public IEnumerator Initialize()
    {
        allCombatantSpeeds.Clear();
        foreach (var unit in ExpUnitManager.Instance.GetUnitCombatants().Values)
        {
            allCombatantSpeeds.Add(unit);
        }

        foreach (var enemy in BatEnemyManager.Instance.GetActiveCombatants())
        {
            allCombatantSpeeds.Add(enemy);
        }
        UpdateTurnSpeed();
        yield return null;
    }

    public void UpdateTurnSpeed()
    {
        // OrderByDescending is stable, so ties keep insertion order: speeds 5, 8, 8 sort to 8, 8,
        // 5, and with equal speeds a unit stays ahead of an enemy.
        allCombatantSpeeds = allCombatantSpeeds.OrderByDescending(s => s.Stats.Speed).ToList();
    }

    public void AddCombatantChainLink(Combatant caster, Combatant ally, Combatant target, IBattleAction action)
    {
        chainLinkAllies[caster] = ally;
        BattleController.Instance.AddCombatantAbility(caster, target, action);
    }

    public IEnumerator BeginExecution()
    {
        UpdateTurnSpeed();
        // Copy the list to avoid mutation during iteration
        foreach (Combatant currentCombatant in allCombatantSpeeds.ToList())
        {
            // Skip combatants with no queued actions
            if (!BattleController.Instance.ActionQueue.TryGetValue(currentCombatant, out var abilities))
        
            continue;

            currentCombatant.BeginTurn();
            currentSequence = new Sequence();
            currentSequence.AddSequenceInitiator(currentCombatant);
            
            // A chain link caster must have been queued through AddCombatantChainLink, because the
            // ally is read from chainLinkAllies.
            if (BattleController.Instance.GetCombatantActions(currentCombatant) is ChainLink)
            {
                FindAnyObjectByType<ChainLinkSystem>().ExecuteChainLink(currentCombatant, chainLinkAllies[currentCombatant], BattleController.Instance.GetTargetedCombatant(currentCombatant));
                BattleController.Instance.CheckCombatantStates();
            }
            else
                yield return StartCoroutine(currentSequence.PerformAllActions());
                // Clears every combatant's per-sequence ability state once the acting combatant's
                // sequence has finished.
                foreach (Combatant combatant in allCombatantSpeeds)
                {
                    combatant.AbilityRuntimeData.ResetSequenceState();
                }
            
                // Return to base position if needed
                
                if (currentCombatant.GetComponent<CombatantMovement>().HasMovedFromBase)
                {
               
                        // Awaited, then paused one second, so the return move finishes before
                        // status effects tick.
                        yield return StartCoroutine(TurnExecutionManager.Instance.ExecuteBattleAction(new MoveBackToBasePositionAction(currentCombatant)));
                        yield return new WaitForSeconds(1f);
                    

                }

                // Status effect lifecycle
                yield return StartCoroutine(TurnExecutionManager.Instance.TickStatusEffects(currentCombatant));
                yield return new WaitForSeconds(1);
                // Deaths from status effect damage are resolved before EndTurn runs, so a
                // combatant killed here skips EndTurn.
                BattleController.Instance.CheckCombatantStates();
                

                // End turn if alive
                if (currentCombatant.IsAlive)
                
                    yield return StartCoroutine(currentCombatant.EndTurn());
                
                yield return new WaitForSeconds(0.5f);

                // Finalize execution tracking
                RoundTimeline.AddLast(currentSequence);
                // Cleared so no finished sequence is still referenced as current between turns.
                currentSequence = null;
            
        }

        // Clean up after all combatants have finished
        BattleController.Instance.ClearActions();
    }
  

    /// <summary>
    /// Notifies each listed combatant that the battle is over, then empties the action queue and
    /// the speed order list.
    /// </summary>
    public void Cleanup()
    {
        foreach (Combatant combatant in allCombatantSpeeds)
        {
            combatant.BattleConlcuded();
        }
        BattleController.Instance.ActionQueue.Clear();
        allCombatantSpeeds.Clear();
        
    }
}
