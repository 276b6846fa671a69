/*
 * Asset listing possible resource drops; each entry is rolled on its own, so one call can return
 * any number of drops, including none.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "NewLootTable", menuName = "Pawns/New Loot Table")]
public class LootTable : ScriptableObject
{
    [System.Serializable]
    public class DropItem
    {
        public Resource resource;
        public int minAmount;
        public int maxAmount;
        [Range(0.0f, 1.0f)] public float dropChance;
    }

    public List<DropItem> possibleDrops;


    // Method to calculate the drops
    public List<(Resource, int)> DropLoot()
    {
        var drops = new List<(Resource, int)>();

        foreach (var dropItem in possibleDrops)
        {
            // Random.value covers 0 to 1 inclusive, so a chance of 1 always drops. The +1 makes
            // maxAmount inclusive for the integer Random.Range, so a min of 2 and a max of 4 give
            // 2, 3 or 4.
            if (Random.value <= dropItem.dropChance)
            {
                // Random amount between minAmount and maxAmount
                int amount = Random.Range(dropItem.minAmount, dropItem.maxAmount + 1);
                drops.Add((dropItem.resource, amount));
            }
        }

        return drops;
    }
}
