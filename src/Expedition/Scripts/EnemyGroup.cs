/*
 * Weighted set of enemies that ExpeditionAreaInfo.GenerateEnemies picks from as one encounter.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "NewEnemyGroup", menuName = "Expedition/Enemy Group")]
public class EnemyGroup : ScriptableObject
{
    [Range(0, 100)] public int weight;
    public List<Enemy> enemies = new List<Enemy>();
}
