/*
 * Binds the scene's health bars, turn indicators and status effect lists to combatants, with four
 * slots per side. ResetBars first disables everything. Each unit slot is then bound to a unit
 * combatant, or disabled if there are fewer units than slots. Every enemy slot is bound to the
 * enemy at the same index and then hidden. One frame passes per slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IndicatorInitializer : MonoBehaviour
{
    [SerializeField] private List<HealthBar> unitHealthBars;
    [SerializeField] private List<TurnIndicator> unitTurnIndicators;
    [SerializeField] private List<StatusEffectList> unitStatusEffectLists;
    [SerializeField] private List<HealthBar> enemyHealthBars;
    [SerializeField] private List<TurnIndicator> enemyTurnIndicators;
    [SerializeField] private List<StatusEffectList> enemyStatusEffectLists;

    /// <summary>
    /// Initializes all the indicators, including health bars, turn indicators, and status effect icons.
    /// </summary>
    public IEnumerator Initialize()
    {
        ResetBars();
        // Copies the dictionary values into a list so slots can be indexed. Slot order follows the
        // dictionary's enumeration order.
        List<Combatant> combatants = new List<Combatant>(ExpUnitManager.Instance.GetUnitCombatants().Values);
        List<Combatant> enemies = BatEnemyManager.Instance.GetAllCombatants();

        for (int index = 0; index < 4; index++)
        {
            // This is the same as index < Count. With three units, slots 0 to 2 are bound and slot
            // 3 is disabled.
            if (index <= combatants.Count - 1)
            {
                this.unitHealthBars[index].Initialize(combatants[index]);
                unitTurnIndicators[index].Initialize(combatants[index]);
                unitStatusEffectLists[index].Initialize(combatants[index]);
            }
            else
            {
                unitHealthBars[index].DisableBar();
                unitTurnIndicators[index].gameObject.SetActive(false);
                unitStatusEffectLists[index].DisableBar();
            }

            // Expects GetAllCombatants to hold at least four enemies, since indexes 0 to 3 are
            // read directly.
            enemyHealthBars[index].Initialize(enemies[index]);
            enemyTurnIndicators[index].Initialize(enemies[index]);
            enemyStatusEffectLists[index].Initialize(enemies[index]);

            // Enemy indicators stay bound to their enemy but inactive once setup is done.
            enemyHealthBars[index].gameObject.SetActive(false);
            enemyTurnIndicators[index].gameObject.SetActive(false);
            enemyStatusEffectLists[index].gameObject.SetActive(false);
            yield return null;
        }

    }

    /// <summary>
    /// Resets all the indicators to their disabled state. Can be reused later for a new battle.
    /// </summary>
    private void ResetBars()
    {
        // Assumes each of the six serialized lists holds at least four entries.
        for (int i = 0; i < 4; i++)
        {
            unitHealthBars[i].DisableBar();
            enemyHealthBars[i].DisableBar();
            unitTurnIndicators[i].gameObject.SetActive(false);
            enemyTurnIndicators[i].gameObject.SetActive(false);
            unitStatusEffectLists[i].gameObject.SetActive(false);
            enemyStatusEffectLists[i].gameObject.SetActive(false);
        }
    }

}
