/*
 * Checks the order in which CombStats.TakeDamage spends an attack: shield first, then a flat 20,
 * then halving; the first flag skips the 20 and the second skips the halving.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CombStatsTests
{
    [Fact]
    public void TakeDamageGoesThroughShieldThenDefenseThenReduction()
    {
        CombStats stats = new CombStats(1000, 1000, 50, 10, 20, 0.5f);
        stats.AddShield(30);

        stats.TakeDamage(20, false, false);
        Assert.Equal(10, stats.Shield);
        Assert.Equal(1000, stats.CurrentHealth);

        // Of the 130, the shield takes 10, then (120 − 20) × 0.5 = 50; later, 10 − 20 stops at 0.
        stats.TakeDamage(130, false, false);
        Assert.Equal(0, stats.Shield);
        Assert.Equal(950, stats.CurrentHealth);

        stats.TakeDamage(100, true, false);
        Assert.Equal(900, stats.CurrentHealth);

        stats.TakeDamage(100, false, true);
        Assert.Equal(820, stats.CurrentHealth);

        stats.TakeDamage(10, false, false);
        Assert.Equal(820, stats.CurrentHealth);
    }
}
