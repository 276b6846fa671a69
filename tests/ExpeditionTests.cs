/*
 * Plays expedition scenarios end to end: one test checks the starting map, its arrows and a single
 * move, the other walks to the nearest enemy, fights by always picking the first usable ability on
 * the first active enemy, and samples the battle state every 0.1 seconds until it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class ExpeditionTests : ExpeditionTest
{
    /// <summary>
    /// Only one of these indicators may exist at a time, and the battle loop records the order in
    /// which they appear.
    /// </summary>
    private static readonly string[] TurnIndicators = { "Unit 1 Turn", "Unit 2 Turn", "Enemy 1 Turn", "Enemy 2 Turn" };

    [Fact]
    public void TheMapStartsEmptyWithAnArrowPerNeighbourAndAClickMoves()
    {
        SendParty(2, "Grimp");

        // Seed 2 yields a 20-tile map whose start tile has only up and right neighbours.
        Assert.Equal(20, ExplController.Instance.tiles.Count);
        Assert.IsType<EmptyTile>(ExplController.Instance.tiles[Tuple.Create(0, 0)]);
        Assert.NotNull(Find("Up Arrow"));
        Assert.NotNull(Find("Right Arrow"));
        Assert.Null(Find("Down Arrow"));
        Assert.Null(Find("Left Arrow"));

        Assert.IsType<EmptyTile>(ExplController.Instance.tiles[Tuple.Create(1, 0)]);
        Do("click Right Arrow");
        Assert.Equal(Tuple.Create(1, 0), ExplController.Instance.currentTilePosition);
        Assert.NotNull(Find("Left Arrow"));
        Assert.Null(Find("Down Arrow"));
    }

    [Fact]
    public void ABattleRunsFromAnEnemyTileToItsEnd()
    {
        SendParty(3, "Grimp", "Cynda");
        WalkToEnemy();
        Assert.True(InBattle);
        Assert.NotNull(Find("Planning Phase(Clone)"));
        Assert.NotNull(Find("Enemy 1 Health"));
        Assert.Null(Find("Return Button"));

        List<string> turns = new List<string>();
        float lowestEnemyHealth = 1f;
        bool unitWeakened = false;
        while (InBattle)
        {
            // Ability 1 wins over Ability 2, and a missing button counts as not usable through the
            // null-conditional.
            string ability = new[] { "Ability 1", "Ability 2" }.FirstOrDefault(name => Find(name)?.GetComponent<Button>().interactable == true);
            if (ability != null)
            {
                Do("click " + ability, "click " + BatEnemyManager.Instance.GetActiveCombatants()[0].name);
                continue;
            }
            Do("wait 0.1");
            string[] shown = TurnIndicators.Where(name => Find(name) != null).ToArray();
            Assert.True(shown.Length <= 1);
            // Appends only when the shown indicator changes, so many frames of one turn record one
            // entry.
            if (shown.Length == 1 && (turns.Count == 0 || turns[^1] != shown[0]))
                turns.Add(shown[0]);
            // A vanished health bar counts as 0, so an enemy removed on death still lowers the
            // minimum.
            lowestEnemyHealth = Math.Min(lowestEnemyHealth, Find("Enemy 1 Health")?.GetComponent<Slider>().value ?? 0f);
            unitWeakened |= ExpUnitManager.Instance.GetUnitCombatants().Values.Any(unit => unit.StatusEffects.HasEffect<WeakenedEffect>());
        }
        WaitFor(() => Find("Return Button") != null);

        Assert.Equal(new[] { "Unit 1 Turn", "Unit 2 Turn" }, turns.Take(2));
        // Needs at least three recorded turns, with both units acting before any enemy.
        Assert.StartsWith("Enemy", turns[2]);
        Assert.True(lowestEnemyHealth < 1f);
        Assert.True(unitWeakened);
        Assert.Contains("Bone: +", Output.ToString());
        Assert.IsType<EmptyTile>(ExplController.Instance.tiles[ExplController.Instance.currentTilePosition]);
        Assert.Contains(new[] { "Up Arrow", "Right Arrow", "Down Arrow", "Left Arrow" }, name => Find(name) != null);
    }
}
