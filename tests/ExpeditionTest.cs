using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays from the hub into the expedition: summons a party, sends it from the Gate and walks the map with the arrows.
/// </summary>
public abstract class ExpeditionTest : GameTest
{
    /// <summary>
    /// This order must match Neighbours: up is y + 1, right x + 1, down y - 1 and left x - 1.
    /// WalkToEnemy looks up one list by the index in the other.
    /// </summary>
    private static readonly string[] Arrows = { "Up Arrow", "Right Arrow", "Down Arrow", "Left Arrow" };

    protected static void SendParty(int seed, params string[] units)
    {
        // Seeding before Summon means the same seed gives the same random draws.
        UnityEngine.Random.InitState(seed);
        Summon(units);
        Do("click Gate", "wait 3.5");
        for (int i = 1; i <= units.Length; i++)
            Do("click Select Button(Clone) #" + i);
        Do("click Send Button", "wait 1");
    }

    /// <summary>
    /// Clicks the arrows along the shortest path of empty tiles to the nearest enemy tile.
    /// </summary>
    protected static void WalkToEnemy()
    {
        Dictionary<Tuple<int, int>, Tile> tiles = ExplController.Instance.tiles;
        // cameFrom also serves as the visited set. The start tile is never put in it, but the path
        // walk below stops when it reaches the start.
        Dictionary<Tuple<int, int>, Tuple<int, int>> cameFrom = new Dictionary<Tuple<int, int>, Tuple<int, int>>();
        Queue<Tuple<int, int>> open = new Queue<Tuple<int, int>>(new[] { ExplController.Instance.currentTilePosition });
        Tuple<int, int> goal = null;
        // This is a breadth-first search, so the first enemy tile found is a nearest one. Enemy
        // tiles are only goals and are never expanded through.
        while (goal == null && open.Count > 0)
        {
            Tuple<int, int> position = open.Dequeue();
            foreach (Tuple<int, int> next in Neighbours(position).Where(tiles.ContainsKey).Where(next => !cameFrom.ContainsKey(next)))
            {
                cameFrom[next] = position;
                if (tiles[next] is EnemyTile)
                    goal = next;
                else
                    open.Enqueue(next);
            }
        }
        List<Tuple<int, int>> path = new List<Tuple<int, int>>();
        // If no enemy tile is reachable, goal stays null and step.Equals throws.
        for (Tuple<int, int> step = goal; !step.Equals(ExplController.Instance.currentTilePosition); step = cameFrom[step])
            path.Insert(0, step);
        foreach (Tuple<int, int> step in path)
        {
            // The position is read again on every step, so the arrow is worked out from where the
            // party actually stands.
            Tuple<int, int> from = ExplController.Instance.currentTilePosition;
            Do("click " + Arrows[Neighbours(from).ToList().IndexOf(step)], "wait 0.5");
        }
    }

    /// <summary>
    /// True only while both sides still have combatants.
    /// </summary>
    protected static bool InBattle => BatEnemyManager.Instance.GetActiveCombatants().Count > 0 && ExpUnitManager.Instance.GetUnitCombatants().Count > 0;

    protected static Combatant Combatant(string name)
    {
        return Find(name).GetComponent<Combatant>();
    }

    /// <summary>
    /// Puts an enemy tile with that group above the current tile and moves onto it, once the last battle's dead are gone.
    /// </summary>
    protected static void StartBattle(EnemyGroup group)
    {
        Tuple<int, int> current = ExplController.Instance.currentTilePosition;
        Tuple<int, int> up = Tuple.Create(current.Item1, current.Item2 + 1);
        ExplController.Instance.tiles[up] = new EnemyTile(up, group);
        Do("wait 2", "click Up Arrow", "wait 0.5");
    }

    protected static void WaitFor(Func<bool> condition)
    {
        // The condition is tested before any wait, so one that is already true costs no game time.
        // The limit is 2000 tries of 0.1 s each.
        for (int frames = 0; !condition(); frames++)
        {
            Xunit.Assert.True(frames < 2000, "waited too long");
            Do("wait 0.1");
        }
    }

    /// <summary>
    /// The next unit's choice: its ability button, then a target.
    /// </summary>
    protected static void Choose(string ability, string target)
    {
        WaitFor(() => Find(ability) != null);
        Do("click " + ability, "click " + target);
    }

    /// <summary>
    /// Runs the round that the units' choices started until the next planning phase or the end of the battle.
    /// </summary>
    protected static void FinishRound()
    {
        // A battle that ends must show the Return Button, or this times out.
        WaitFor(() => Find("Planning Phase(Clone)") != null || Find("Return Button") != null);
    }

    private static IEnumerable<Tuple<int, int>> Neighbours(Tuple<int, int> position)
    {
        yield return Tuple.Create(position.Item1, position.Item2 + 1);
        yield return Tuple.Create(position.Item1 + 1, position.Item2);
        yield return Tuple.Create(position.Item1, position.Item2 - 1);
        yield return Tuple.Create(position.Item1 - 1, position.Item2);
    }
}
