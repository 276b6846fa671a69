/*
 * Binds enemy-side UI to the combatants prepared by BattleDataPopulator. All bars, turn indicators
 * and status lists are hidden first. Then the i-th health bar, indicator and status list are tied
 * to the i-th active combatant and GameObject, and that object is activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleUIPopulator : MonoBehaviour
{
    [SerializeField] private List<HealthBar> enemyHealthBars;
    [SerializeField] private List<TurnIndicator> enemyTurnIndicators;
    [SerializeField] private List<StatusEffectList> statusEffectLists;

    public IEnumerator Initialize(List<Enemy> enemies)
    {
        // DisableBar on each health bar also unsubscribes it from its previous combatant, so
        // Initialize below does not leave duplicate handlers on a reused bar.
        ResetBars();

        int index = 0;
        foreach (Enemy enemy in enemies)
        {
            // Index pairing relies on PopulateBattle having appended combatants in the same order
            // as the enemies list.
            Combatant combatant = BatEnemyManager.Instance.GetActiveCombatants()[index];
            GameObject gameObject = BatEnemyManager.Instance.GetEnemyGameObjects()[index];

            gameObject.GetComponent<Animator>().runtimeAnimatorController = enemy.GetAnimatorController();
            gameObject.GetComponent<CombatantAnimController>().Initialize(combatant);

            enemyHealthBars[index].Initialize(combatant);
            enemyTurnIndicators[index].Initialize(combatant);
            statusEffectLists[index].Initialize(combatant);
            gameObject.SetActive(true);
            index++;

            yield return null;
        }
    }

    private void ResetBars()
    {
        foreach (HealthBar healthBar in enemyHealthBars)
        {
            healthBar.DisableBar(0);
        }
        foreach (TurnIndicator turnIndicator in enemyTurnIndicators)
        {
            turnIndicator.gameObject.SetActive(false);
        }
        foreach (StatusEffectList statusEffectList in statusEffectLists)
        {
            statusEffectList.gameObject.SetActive(false);
        }
    }
}
