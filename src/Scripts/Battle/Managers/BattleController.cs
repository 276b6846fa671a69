using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Class that handles the main battle process. Stores the main battle loop, and halts the loop when the player wins or loses.
/// Stores the list of instantiated combatants and the order their turns and actions will execute.
/// </summary>
public class BattleController : MonoBehaviour
{
    private static BattleController _instance;

    /// <summary>
    /// Property that gets the global instance of the <see cref="BattleController"/> class.
    /// </summary>
    public static BattleController Instance
    {
        get { return _instance; }
    }

    #region Battle State Variables

    private ActionSelectSystem actionSelectSystem;
    private RoundExecutionSystem roundExecutionSystem;
    private Coroutine battleLoop;
    private TurnSystem turnSystem;
    #endregion


    #region Initialization
    public void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }
        // TurnSystem, ActionSelectSystem and RoundExecutionSystem must sit on this same
        // GameObject, or these fields stay null.
        turnSystem = this.GetComponent<TurnSystem>();
        actionSelectSystem = this.GetComponent<ActionSelectSystem>();
        roundExecutionSystem = this.GetComponent<RoundExecutionSystem>();
    }
    /// <summary>
    /// Stores a dictionary of all actions in the battle. 
    /// First key is a combatant (the attacker), its value is a dictionary <br/>
    /// The dictionary's key is a combatant (the target), and its value is a list of battle actions (abilities)
    /// </summary>
    public Dictionary<Combatant, Dictionary<Combatant, List<IBattleAction>>> ActionQueue { get; private set; } = new Dictionary<Combatant, Dictionary<Combatant, List<IBattleAction>>>();

    /// <summary>
    /// Gets the current action queue dictionary. Used for executing abilities automatically and finding matches using condition trackers.
    /// </summary>
    public Dictionary<Combatant, Dictionary<Combatant, List<IBattleAction>>> GetActionQueue()
    {
        // Returns the live dictionary, not a copy.
        return ActionQueue;
    }
    /// <summary>
    /// Clears all actions in the action queue.
    /// </summary>
    public void ClearActions()
    {
        ActionQueue.Clear();
    }

    /// <summary>
    /// Returns the main selcted combatant's target (currently the first target)
    /// </summary>
    public Combatant GetTargetedCombatant(Combatant attacker)
    {

        // Gives the first target key in the dictionary's enumeration order, or null when the
        // attacker has nothing queued.
        if (ActionQueue.TryGetValue(attacker, out var targets))
        {
            foreach (var targetEntry in targets.Keys)
            {
                return targetEntry;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first action the combatant has queued up.
    /// </summary>
    public IBattleAction GetCombatantActions(Combatant combatant)
    {
        // The Count check avoids indexing with a null key. The list under the first target is
        // non-empty when it was built by AddCombatantAbility, which always adds one action.
        if (ActionQueue.TryGetValue(combatant, out var targets) && targets.Count > 0)
        {
            var firstTarget = targets.Keys.FirstOrDefault();
            return targets[firstTarget][0];
        }
        return null;
    }

    /// <summary>
    /// Adds a combatant to the action queue dictionary.
    /// </summary>
    /// <param name="caster"></param>
    /// <param name="target"></param>
    /// <param name="action"></param>
    public void AddCombatantAbility(Combatant caster, Combatant target, IBattleAction action)
    {
        // Creates the inner dictionary and list on first use. Caster and target must be non-null
        // because both are dictionary keys. Repeated actions are appended, not merged.
        if (!ActionQueue.ContainsKey(caster))
        {
            ActionQueue[caster] = new Dictionary<Combatant, List<IBattleAction>>();
        }
        if (!ActionQueue[caster].ContainsKey(target))
        {
            ActionQueue[caster][target] = new List<IBattleAction>();
        }
        ActionQueue[caster][target].Add(action);
    }
    #endregion

    #region Reaction / Pre-Action Handling Functions
    /// <summary>
    /// Get abilities that match the reaction condition in all ability action queue. This is used when an ability is used to find matches in the action queue.
    /// </summary>
    public List<(Combatant caster, Ability reactionAbility, Combatant direcTarget)> GetMatchingReactions(Combatant initiator, Combatant initiatorTarget, Ability usedAbility)
    {
        // Every queued Ability is tested, so one caster with the same ability queued against two
        // targets gives two matches. Conditions must not add to or remove from ActionQueue while
        // it is being enumerated.
        var matchingReactions = new List<(Combatant, Ability, Combatant)>();

        foreach (var kvp in ActionQueue) // Go through all combatants
        {
            var combatant = kvp.Key; // This is the combatant, this key is equal to the first combatant in the dictionary.

            foreach (var targetAction in kvp.Value) // Loop through the value of the combatant's dictionary. Value 1 is the enemy target, value 2 is the list of battle actions
            {
                foreach (var action in targetAction.Value) // Loop through the list of battle actions.
                {
                    if (action is Ability threshholdCondition) // Cast the action into an Ability. Battle Actions do not have reaction conditions, so it checks if it is an ability.
                    {
                        if (threshholdCondition.ReactionCondition(combatant, initiator, initiatorTarget, usedAbility.AbilityID)) // Check the Threshold Condition.
                        {
                            // The target type of the queued ability, not of ReactionAbility, picks
                            // the direct target.
                            Combatant directTargets = DetermineDirectTarget(threshholdCondition, combatant, initiator);
                            matchingReactions.Add((combatant, threshholdCondition.ReactionAbility, directTargets));
                        }
                    }
                }
            }
        }
        return matchingReactions;
    }

    /// <summary>
    /// Get abilities that match the reaction condition in all ability action queue.
    /// </summary>
    public List<(Combatant caster, Ability preAbility, Combatant directTarget)> GetMatchingPreActions(Combatant initiator, Combatant initiatorTarget, Ability usedAbility)
    {
        // Same walk as GetMatchingReactions, but it tests PreActionCondition and returns
        // PreActionAbility.
        var matchingReactions = new List<(Combatant, Ability, Combatant)>();

        foreach (var kvp in ActionQueue)
        {
            var combatant = kvp.Key;

            foreach (var targetAction in kvp.Value)
            {
                foreach (var action in targetAction.Value)
                {
                    if (action is Ability threshholdCondition)
                    {
                        if (threshholdCondition.PreActionCondition(combatant, initiator, initiatorTarget, usedAbility.AbilityID))
                        {
                            Combatant directTargets = DetermineDirectTarget(threshholdCondition, combatant, initiator);
                            matchingReactions.Add((combatant, threshholdCondition.PreActionAbility, directTargets));
                        }
                    }
                }
            }
        }
        return matchingReactions;
    }

    /// <summary>
    /// Determines the direct targets of the pre-ability or the reaction ability when searching through all abilities in the queue.
    /// </summary>
    /// <param name="ability"></param>
    /// <param name="caster"></param>
    /// <param name="initiator"></param>
    private Combatant DetermineDirectTarget(Ability ability, Combatant caster, Combatant initiator)
    {
        // InitiatorTarget can yield null when the initiator has nothing queued. Any other
        // TargetType throws and aborts the whole matching search.
        switch (ability.TargetType)
        {
            case TargetType.Self:
                return caster;
            case TargetType.Initiator:
                return initiator;
            case TargetType.InitiatorTarget:
                return this.GetTargetedCombatant(initiator);

            default:
                throw new ArgumentOutOfRangeException(nameof(ability.TargetType), ability.TargetType, null);
        }
    }
    #endregion


    #region Execution Loop
    /// <summary>
    /// Method that starts the battle loop.
    /// </summary>
    public void BeginBattle()
    {
        // StartCoroutine runs the loop up to its first yield before returning, so battleLoop is
        // set before CheckForEndBattle can stop it.
        battleLoop = StartCoroutine(MainBattleLoop());
    }
    /// <summary>
    /// Each round shows a 2 s planning popup, waits for all actions, shows a 2 s execution popup,
    /// executes, checks for the end, then pauses 0.75 s. The loop only exits through StopCoroutine
    /// in CheckForEndBattle.
    /// </summary>
    private IEnumerator MainBattleLoop()
    {

        // Runs once, before the first round.
        yield return StartCoroutine(roundExecutionSystem.Initialize());

        while (true)
        {

            turnSystem.DisplayPlanningPhasePopup();
            yield return new WaitForSeconds(2f);
            turnSystem.DestroyPopup();
            yield return StartCoroutine(actionSelectSystem.WaitForActionsToPopulate());

            turnSystem.DisplayExecutionPhasePopup();
            yield return new WaitForSeconds(2f);
            turnSystem.DestroyPopup();
            yield return StartCoroutine(roundExecutionSystem.BeginExecution());


            yield return StartCoroutine(CheckForEndBattle());
            yield return new WaitForSeconds(0.75f);
        }

    }

    /// <summary>
    /// Checks the state of all combatant. 
    /// If the unit is dead, it is disabled visually, and removed from the speed lists.
    /// It is also removed from the action queue, if the combatant is scheduled to perform an action.
    /// </summary>
    public void CheckCombatantStates()
    {
        // Dead combatants are collected from a copy first, so the source collections can change
        // while each one is handled.
        List<Combatant> unitList = new List<Combatant>(ExpUnitManager.Instance.GetUnitCombatants().Values);
        List<Combatant> unitToRemove = new List<Combatant>();
        foreach (Combatant unit in unitList)
        {
            if (!unit.IsAlive)
            {
                unitToRemove.Add(unit);
            }
        }
        foreach (Combatant unit in unitToRemove)
        {
            BatEventHub.Instance.RemoveCombatant(unit);
            StartCoroutine(unit.Die());

            FindAnyObjectByType<RoundExecutionSystem>().allCombatantSpeeds.Remove(unit);
            ActionQueue.Remove(unit);
            // ToList snapshots the keys because entries are removed inside the loop, which a live
            // key enumeration would not allow.
            foreach (Combatant combatant in ActionQueue.Keys.ToList())
            {

                if (ActionQueue[combatant].ContainsKey(unit))
                {
                    ActionQueue[combatant].Remove(unit);

                    // A caster whose only target died is dropped, so GetCombatantActions and
                    // GetTargetedCombatant then return null for it.
                    if (ActionQueue[combatant].Count == 0)
                    {
                        ActionQueue.Remove(combatant);
                    }

                }
            }
        }

        // Only active enemies are checked. The all-enemies list keeps dead ones.
        List<Combatant> enemyList = new List<Combatant>(BatEnemyManager.Instance.GetActiveCombatants());
        List<Combatant> enemyToRemove = new List<Combatant>();
        foreach (Combatant enemy in enemyList)
        {
            if (!enemy.IsAlive)
            {
                enemyToRemove.Add(enemy);
            }
        }
        foreach (Combatant enemy in enemyToRemove)
        {
            BatEventHub.Instance.RemoveCombatant(enemy);
            StartCoroutine(enemy.Die());

            FindAnyObjectByType<RoundExecutionSystem>().allCombatantSpeeds.Remove(enemy);
            ActionQueue.Remove(enemy);
            foreach (Combatant combatant in ActionQueue.Keys.ToList())
            {

                if (ActionQueue[combatant].ContainsKey(enemy))
                {
                    ActionQueue[combatant].Remove(enemy);

                    if (ActionQueue[combatant].Count == 0)
                    {
                        ActionQueue.Remove(combatant);
                    }

                }
            }
        }
    }


    /// <summary>
    /// This method checks the battle state after the execution loop. Can be used to check if the combatants in battle are alive. If either the player or enemy dies, it ends the battle.
    /// </summary>
    private IEnumerator CheckForEndBattle()
    {
        // The enemy check runs first. When both sides are empty the result is the same cleanup and
        // event.
        if (BatEnemyManager.Instance.GetActiveCombatants().Count == 0)
        {
            StopCoroutine(battleLoop);
            battleLoop = null;
            roundExecutionSystem.Cleanup();
            BatEventHub.Instance.BattleEnded();
        }
        else if (ExpUnitManager.Instance.GetUnitCombatants().Count == 0)
        {
            StopCoroutine(battleLoop);
            battleLoop = null;
            roundExecutionSystem.Cleanup();
            BatEventHub.Instance.BattleEnded();
        }
        yield return null;
    }
    #endregion
}
