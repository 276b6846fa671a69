/*
 * Stores an enemy's name and description on its scene object and initializes the sibling Combatant
 * from the same Enemy asset.
 */
using UnityEngine;

public class EnemyGeneralData : MonoBehaviour
{
    [SerializeField] string enemyName;
    [SerializeField] string enemyDescription;

    public void InitializeEnemy(Enemy enemy)
    {
        enemyName = enemy.GetName();
        enemyDescription = enemy.GetDescription();

        InitializeCombatant(enemy);
    }

    void InitializeCombatant(Enemy enemy)
    {
        Combatant combatant = GetComponent<Combatant>();
        // Every enemy set up through this path gets unit ID 0.
        combatant.InitializeCombatant(enemy, 0);
    }

    public string GetName()
    {
        return enemyName;
    }

    public string GetDescription()
    {
        return enemyDescription;
    }
}
