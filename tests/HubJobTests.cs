/*
 * Checks hub jobs driven through clicks: Hexer realm pulls until the chains are full, direct
 * summons, building entry delays with the area switch and the Gate label hover, Gate slot
 * selection, and the checks made before a party is sent. Owned units are read back from the
 * snapshot manager's unit data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HubJobTests : GameTest
{
    /// <summary>
    /// Compared verbatim with the Hexer text after a pull that finds every unlocked chain taken.
    /// </summary>
    private const string OutOfChains = "Looks like you're out of available chains... You'll need to free up space for a new unit.";

    /// <summary>
    /// Maps each unit data snapshot to its Unit in the dictionary's enumeration order, which the
    /// summon test compares against summon order.
    /// </summary>
    private static Unit[] OwnedUnits()
    {
        return SnapshotManager.Instance.GetUnitDataSnapshots().Values.Select(snapshot => snapshot.UnitDataSO).ToArray();
    }

    [Fact]
    public void RealmPullPutsAPooledUnitOnTheFirstFreeChainUntilTheChainsRunOut()
    {
        // Seeds Unity's generator so the pull repeats between runs, though the assertions still
        // accept any of the three pooled units.
        Random.InitState(4);
        // The 3 second wait passes the building entry delay, which the entry test shows is longer
        // than 2.4 seconds, and the 6 seconds let the pull finish.
        Do("click Hexer", "wait 3", "click Pull Button", "wait 6");

        Unit unit = Assert.Single(OwnedUnits());
        Assert.Contains(unit, new[] { GameAssets.Cynda, GameAssets.Grendsen, GameAssets.Grimp });
        Assert.Same(unit.GetSprite(), Sprite("Chain 1"));
        Assert.Same(unit.GetSprite(), Sprite("Pulled Unit(Clone)"));
        Assert.Equal($"Looks like the {unit.GetName()} will be tagging along in your endevours...", Text("Hexer Text"));
        Assert.Contains("event:/Hub/Realm Pull starts playing", Output.ToString());

        // With N unlocked chains, the first pull and N − 1 more fill them all, so pull N + 1 must
        // be refused with the out-of-chains text.
        for (int i = 2; i <= HubScene.UnlockedChains; i++)
            Do("click Pull Button", "wait 6");
        Do("click Pull Button", "wait 4");

        Assert.Equal(HubScene.UnlockedChains, OwnedUnits().Length);
        Assert.Equal(OutOfChains, Text("Hexer Text"));
        Assert.Same(GameAssets.LockedChain, Sprite("Chain " + (HubScene.UnlockedChains + 1)));
    }

    [Fact]
    public void DirectSummonsMakeTheirUnit()
    {
        Summon("Cynda", "Grendsen", "Grimp");

        Assert.Equal(new[] { GameAssets.Cynda, GameAssets.Grendsen, GameAssets.Grimp }, OwnedUnits());
        Assert.Same(GameAssets.Grimp.GetSprite(), Sprite("Chain 3"));
    }

    [Fact]
    public void BuildingsOpenAfterTheEntryDelayAndSwitchTheHubArea()
    {
        Do("click Hexer", "wait 2.4");
        Assert.Null(Find("Hexer Overlay"));
        Do("wait 3");
        Assert.Equal("Welcome... Let's begin shall we?", Text("Hexer Text"));
        Assert.Contains("event:/Hub/Enter Door starts playing", Output.ToString());
        Assert.Contains("event:/Hexer/Laugh starts playing", Output.ToString());

        Do("click Hexer Close", "click Citadel", "wait 3.5");
        Assert.Null(Find("Hexer Overlay"));
        Assert.NotNull(Find("Citadel BKG"));
        Assert.Null(Find("Plaza BKG"));
        Do("click Plaza", "wait 3.5");
        Assert.NotNull(Find("Plaza BKG"));
        Assert.Null(Find("Citadel BKG"));

        Do("hover Gate", "wait 0.3");
        Assert.Equal(1f, Find("Gate Name").GetComponent<TMPro.TMP_Text>().color.a);
        Do("wait 0.7");
        Assert.Equal(10f, Find("Gate Name").GetComponent<UnityEngine.RectTransform>().anchoredPosition.y);
        Do("leave Gate", "wait 0.3");
        Assert.Equal(0f, Find("Gate Name").GetComponent<TMPro.TMP_Text>().color.a);
    }

    [Fact]
    public void ThePartyFillsTheGateSlotsUntilNoneIsLeft()
    {
        Summon("Grimp", "Cynda", "Grendsen", "Grimp", "Cynda");
        Do("click Gate", "wait 3.5");

        Assert.Equal("Grimp", Text("Unit Name"));
        Assert.Equal("HP: 350/350", Text("Unit HP"));
        // Select toggles, so a second click on the same button empties slot 1 again.
        Do("click Select Button(Clone)");
        Assert.Same(GameAssets.Grimp.GetSprite(), Sprite("Slot 1"));
        Do("click Select Button(Clone)");
        Assert.Null(Sprite("Slot 1"));

        for (int i = 1; i <= 5; i++)
            Do("click Select Button(Clone) #" + i);
        Assert.Same(GameAssets.Cynda.GetSprite(), Sprite("Slot 3"));
        Assert.Equal("No more slots left", Text("Warning"));
    }

    [Fact]
    public void SendingNeedsAUnitAndAnAreaThenLoadsTheExpeditionWithTheParty()
    {
        Summon("Grendsen");
        Do("click Gate", "wait 3.5", "click Send Button");
        Assert.Equal("No units have been selected", Text("Warning"));

        Do("click Select Button(Clone)");
        // Clearing the carrier's selected area reaches the second check, and restoring
        // GameAssets.Area afterwards lets the send go through.
        SceneKit.Set(ExpeditionDataCarrier.Instance, "SelectedAreaInfo", null);
        Do("click Send Button");
        Assert.Equal("No area has been selected", Text("Warning"));

        SceneKit.Set(ExpeditionDataCarrier.Instance, "SelectedAreaInfo", GameAssets.Area);
        Do("click Send Button", "wait 1");
        Assert.Null(Find("Gate"));
        Combatant unit = Find("Unit 1").GetComponent<Combatant>();
        // The combatant's ID is the one ID the snapshot manager lists for the expedition, and its
        // max health comes from the Grendsen data.
        Assert.Equal(SnapshotManager.Instance.GetUnitExpeditionIDs().Single(), unit.UnitID);
        Assert.Equal(GameAssets.Grendsen.GetMaxHealth(), unit.Stats.MaxHealth);
        Assert.Null(Find("Unit 2"));
    }
}
