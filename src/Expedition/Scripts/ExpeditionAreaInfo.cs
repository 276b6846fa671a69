/*
 * Lists the enemy groups of an expedition area and picks one of them at random by weight.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "NewExpeditionArea", menuName = "Expedition/Area Info")]
public class ExpeditionAreaInfo : ScriptableObject
{
    [field: SerializeField] public List<EnemyGroup> EnemyGroups { get; private set; } = new List<EnemyGroup>();

    public EnemyGroup GenerateEnemies()
    {
        int totalWeight = 0;
        foreach (var group in EnemyGroups)
        {
            totalWeight += group.weight;
        }

        // The integer Random.Range excludes its upper bound: weights 10, 30 and 60 give a value
        // from 0 to 99, where 0 to 9 picks the first group, 10 to 39 the second and 40 to 99 the
        // third.
        int randomValue = Random.Range(0, totalWeight);
        int cumulativeWeight = 0;

        foreach (var group in EnemyGroups)
        {
            cumulativeWeight += group.weight;

            if (randomValue < cumulativeWeight)
            {
                return group;
            }
        }

        // Reached when every weight is 0, because Random.Range(0, 0) returns 0 and no cumulative
        // weight exceeds it; an empty list throws here.
        return EnemyGroups[0]; // Fallback in case of error
    }
}
