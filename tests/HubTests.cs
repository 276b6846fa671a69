/*
 * Checks a fresh hub after one second: unlocked chains shown as available, the last chain locked,
 * no Hexer overlay and the hub music started.
 */
using Xunit;

public class HubTests : GameTest
{
    [Fact]
    public void NewGameShowsAvailableChainsHidesTheChainOverlayAndPlaysTheHubMusic()
    {
        Do("wait 1");

        for (int i = 1; i <= HubScene.UnlockedChains; i++)
            Assert.Same(GameAssets.AvailableChain, Sprite("Chain " + i));
        Assert.Same(GameAssets.LockedChain, Sprite("Chain " + HubScene.ChainCount));
        Assert.Null(Find("Hexer Overlay"));
        Assert.Contains("event:/Music/Hub BKG starts playing", Output.ToString());
    }
}
