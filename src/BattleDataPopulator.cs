/*
 * Prepares enemy GameObjects for a battle. Every enemy object from BatEnemyManager is deactivated,
 * then the first N objects are filled from the N enemies in order. Each filled object gets an AI
 * component and its Combatant is appended to the active list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleDataPopulator : MonoBehaviour
{
    public IEnumerator PopulateBattle(List<Enemy> enemies)
    {
        ResetEnemies();

       int index = 0;
       // Needs at least as many enemy GameObjects as enemies; the i-th enemy always uses the i-th
       // object.
       List<GameObject> enemyGameObjects = BatEnemyManager.Instance.GetEnemyGameObjects();
       foreach(Enemy enemy in enemies)
       {
            EnemyGeneralData generalData = enemyGameObjects[index].GetComponent<EnemyGeneralData>();
            generalData.InitializeEnemy(enemy);
            Combatant combatant = enemyGameObjects[index].GetComponent<Combatant>();
            enemyGameObjects[index].AddComponent<GruntAI>();
            BatEnemyManager.Instance.GetActiveCombatants().Add(combatant);
            index++;

            // Spreads the setup over frames, one enemy per frame; the objects stay inactive until
            // the UI populator turns them on.
            yield return null;
       }
    }

    private void ResetEnemies()
    {
        foreach (GameObject enemyObject in BatEnemyManager.Instance.GetEnemyGameObjects())
        {
            enemyObject.SetActive(false);
        }
    }
}
