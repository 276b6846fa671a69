/*
 * Chain Link tests start a link by clicking its button, then a partner unit, then the enemy, and
 * check what that link does in the round: damage to the chosen enemy and its fellows, shields that
 * reach units but not enemies, and a refused pairing. Damage events are gathered into lists so
 * that the amount of each hit can be checked.
 */
using System.Collections.Generic;
using Xunit;

public class ChainLinkTests : ExpeditionTest
{
    [Fact]
    public void ARegisteredPairStrikesTheEnemyAndItsFellowsOnTheCastersTurn()
    {
        SendParty(1, "Cynda", "Grimp");
        StartBattle(GameAssets.HuskPack);
        List<float> selected = new List<float>();
        List<float> others = new List<float>();
        Combatant("Enemy 1").OnDamageTaken += selected.Add;
        Combatant("Enemy 2").OnDamageTaken += others.Add;

        WaitFor(() => Find("Chain Link") != null);
        Do("click Chain Link", "click Unit 2", "click Enemy 1");
        Choose("Ability 1", "Enemy 2");
        FinishRound();

        // Only the last hit on Enemy 2 is checked, since the Ability 1 chosen against it also hits
        // it.
        Assert.Equal(new[] { 500f }, selected);
        Assert.Equal(350f, others[^1]);
    }

    [Fact]
    public void AnAoeAndTankPairShieldsTheUnitsAndNotTheEnemies()
    {
        SendParty(1, "Cynda", "Grendsen");
        StartBattle(GameAssets.LoneHusk);

        WaitFor(() => Find("Chain Link") != null);
        Do("click Chain Link", "click Unit 2", "click Enemy 1");
        Choose("Ability 1", "Enemy 1");
        FinishRound();

        Assert.Equal(0, Combatant("Enemy 1").Stats.Shield);
        Assert.Equal(400, Combatant("Unit 1").Stats.CurrentHealth);
        Assert.Equal(600, Combatant("Unit 2").Stats.CurrentHealth);
    }

    [Fact]
    public void APairThatIsNotRegisteredIsRefusedAndTheUnitPicksAnAbility()
    {
        SendParty(1, "Cynda");
        StartBattle(GameAssets.LoneHusk);

        WaitFor(() => Find("Chain Link") != null);
        // Pairing Unit 1 with itself is not a registered pair; after the 1.5 second wait the
        // ability buttons are shown again.
        Do("click Chain Link", "click Unit 1", "wait 1.5", "click Enemy 1");
        Assert.NotNull(Find("Ability 2"));
        Do("click Ability 2", "click Enemy 1");
        FinishRound();

        // The lone husk's 300 health less the 130 from Ability 2 alone, so the refused link dealt
        // nothing.
        Assert.Equal(300 - 130, Combatant("Enemy 1").Stats.CurrentHealth);
    }
}
