/*
 * Sends one of three units away, returns, and checks that the hub rebuilds the rest and gives a
 * new summon an unused ID.
 */
using System.Linq;
using Xunit;

public class ReturnTests : GameTest
{
    [Fact]
    public void ReturningRebuildsTheOwnedUnitsOnTheirChainsAndANewSummonGetsAFreshID()
    {
        Summon("Grimp", "Cynda", "Grendsen");
        Do("click Gate", "wait 3.5", "click Select Button(Clone) #2", "click Send Button", "wait 1");
        Do("click Return Button", "wait 1");

        // The unit sent from select button #2 loses its snapshot, so IDs 0 and 2 remain.
        Assert.Equal(new[] { 0, 2 }, SnapshotManager.Instance.GetUnitDataSnapshots().Keys);
        Assert.Same(GameAssets.Grimp.GetSprite(), Sprite("Chain 1"));
        Assert.Same(GameAssets.Grendsen.GetSprite(), Sprite("Chain 2"));
        Assert.Same(GameAssets.AvailableChain, Sprite("Chain 3"));
        Assert.Equal(2, HubChainManager.Instance.occupiedChains.Count);
        Assert.NotNull(Find("Grendsen"));

        Summon("Cynda");
        // The new summon gets ID 3 rather than reusing 1, and the keys are sorted before
        // comparing.
        Assert.Equal(new[] { 0, 2, 3 }, SnapshotManager.Instance.GetUnitDataSnapshots().Keys.OrderBy(id => id));
        Assert.Same(GameAssets.Cynda.GetSprite(), Sprite("Chain 3"));
    }
}
