/*
 * Stores which pairs of specializations form a chain link and the callback each pair runs. Pairs
 * are stored in both orders, so unit order does not matter when a chain link is checked or
 * executed.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChainLinkSystem : MonoBehaviour
{
    /// <summary>
    /// Signature for a chain link effect: the two linked units and the enemy they target.
    /// </summary>
    public delegate void ChainLinkEvent(Combatant unit1, Combatant unit2, Combatant enemySelected);

    // Dictionary storing registered chain link combinations.
    private Dictionary<(SpecializationType, SpecializationType), ChainLinkEvent> chainLinkCombinations = new();

    public void RegisterChainLink(SpecializationType type1, SpecializationType type2, ChainLinkEvent chainLinkEvent)
    {
        // For example, registering (A, B) stores both (A, B) and (B, A). For a same-type pair both
        // keys are equal, so one entry results.
        var key = (type1, type2);
        var reverseKey = (type2, type1);

        // The first registration of a pair wins; later registrations for the same pair are
        // ignored.
        if (!chainLinkCombinations.ContainsKey(key))
        {
            chainLinkCombinations[key] = chainLinkEvent;
        }

        if (!chainLinkCombinations.ContainsKey(reverseKey))
        {
            chainLinkCombinations[reverseKey] = chainLinkEvent;
        }
    }

    /// <summary>
    /// Only tests whether the pair is registered; nothing is run.
    /// </summary>
    public bool CheckSelectedTargets(Combatant unit1, Combatant unit2)
    {
        var key = (unit1.SpecializationType, unit2.SpecializationType);

        // Check if a combination exists
        if (chainLinkCombinations.TryGetValue(key, out var chainLinkEvent))
        {
            return true;
        }
        return false;
       
    }

    public bool ExecuteChainLink(Combatant unit1, Combatant unit2, Combatant enemySelected)
    {
        var key = (unit1.SpecializationType, unit2.SpecializationType);

        // Check if a combination exists
        if (chainLinkCombinations.TryGetValue(key, out var chainLinkEvent))
        {
            chainLinkEvent.Invoke(unit1, unit2, enemySelected); // Trigger the chain link event
            return true;
        }
        else
        {
            // An unregistered pair reopens chain link selection, putting unit clicks back into
            // link mode.
            BatEventHub.Instance.ChainLinkSelected();
            return false;
        }
    }
}
