/*
 * Battle tests drive whole rounds through the ExpeditionTest helpers: a party is sent, a battle
 * starts with an encounter from GameAssets, abilities and targets are picked by clicking objects
 * by name, and the checks read combatants' stats, status effects and the UI left in the scene.
 * Combatant handles are looked up by object name ("Unit 1", "Enemy 1"), and counters hooked onto
 * OnDamageTaken or OnAttacking count what happens within a round.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class BattleTests : ExpeditionTest
{
    /// <summary>
    /// Find gives null when no object has the name, which makes this throw, so callers first wait
    /// for the button to exist.
    /// </summary>
    private static bool Interactable(string button)
    {
        return Find(button).GetComponent<Button>().interactable;
    }

    [Fact]
    public void ComboGoesFromBiteToChompAndToDevourOnlyBelowFifteenPercent()
    {
        SendParty(1, "Grimp");
        StartBattle(GameAssets.LoneHusk);
        Combatant husk = Combatant("Enemy 1");
        int hits = 0;
        husk.OnDamageTaken += damage => hits++;
        // Dealing 60 first leaves the husk lower when the combo runs: with it four hits land,
        // without it (the second battle below) only two.
        husk.TakeDamage(60, true, true);
        Choose("Ability 1", "Enemy 1");
        FinishRound();
        Assert.Equal(4, hits);

        StartBattle(GameAssets.LoneHusk);
        // The counter is zeroed so only the second battle's hits count; the handler is still the
        // one on the husk handle from the first battle.
        hits = 0;
        Choose("Ability 1", "Enemy 1");
        FinishRound();
        Assert.Equal(2, hits);
        Assert.Equal(100, husk.Stats.CurrentHealth);
    }

    [Fact]
    public void SwipeReactsToAnAllysAttacksAndItsCountStartsAgainAfterTheSequence()
    {
        SendParty(1, "Grimp", "Grendsen");
        StartBattle(GameAssets.HuskPack);
        Combatant grendsen = Combatant("Unit 2");
        Combatant husk = Combatant("Enemy 1");
        int attacks = 0;
        grendsen.OnAttacking += () => attacks++;
        Choose("Ability 1", "Enemy 1");
        Choose("Ability 1", "Enemy 2");
        FinishRound();

        // Grendsen chose a single ability yet attacks three times, so the extra attacks come from
        // Swipe reacting to Grimp's.
        Assert.Equal(3, attacks);
        Assert.Equal(0, grendsen.AbilityRuntimeData.AbilityStates[GameAssets.Swipe]);
        Assert.False(husk.IsAlive);
    }

    [Fact]
    public void BurnedTicksAndExpiresAndWeakenedGivesItsAttackBack()
    {
        SendParty(1, "Cynda");
        StartBattle(GameAssets.HuskPack);
        Combatant cynda = Combatant("Unit 1");
        Combatant husk = Combatant("Enemy 2");
        Choose("Ability 1", "Enemy 1");
        FinishRound();
        Assert.Equal(175, husk.Stats.CurrentHealth);
        Assert.Same(GameAssets.Burned.EffectSprite, Find("Enemy 2 Effects").transform.GetChild(0).GetComponent<Image>().sprite);
        float weakened = cynda.Stats.Attack;
        // Expected 60 × 0.8 × 0.8 = 38.4, compared to 3 decimal places because the float product
        // is not exact.
        Assert.Equal(60 * 0.8f * 0.8f, weakened, 3);

        Choose("Ability 2", "Enemy 1");
        FinishRound();
        Assert.Equal(150, husk.Stats.CurrentHealth);
        // One more round takes the health from 175 to 150, after which the burn is gone from the
        // list and its icon from the row.
        Assert.Empty(husk.StatusEffects.DynamicEffects);
        Assert.Equal(0, Find("Enemy 2 Effects").transform.childCount);
        Assert.True(cynda.Stats.Attack > weakened);
    }

    [Fact]
    public void BracedLandsOnItsTargetAndAfflictionExpires()
    {
        SendParty(1, "Grendsen");
        StartBattle(GameAssets.Haunting);
        Combatant grendsen = Combatant("Unit 1");
        Combatant husk = Combatant("Enemy 1");
        Choose("Ability 2", "Enemy 1");
        FinishRound();
        Assert.Equal(15, grendsen.Stats.Defense);
        Assert.Contains(husk.StatusEffects.StaticEffects, effect => effect is BracedEffect);
        // Single keeps this exact affliction instance, so the later check is about that one and
        // not about any affliction.
        StatusEffect affliction = grendsen.StatusEffects.DynamicEffects.Single(effect => effect is AfflictionEffect);

        Choose("Ability 1", "Enemy 1");
        FinishRound();
        Assert.DoesNotContain(affliction, grendsen.StatusEffects.DynamicEffects);
    }

    [Fact]
    public void AFearedEnemyLeavesThatUnitOutAndHurtsItselfWhenNoTargetIsLeft()
    {
        SendParty(1, "Grimp");
        StartBattle(GameAssets.LoneHusk);
        Combatant husk = Combatant("Enemy 1");
        Choose("Ability 2", "Enemy 1");
        FinishRound();
        // Grimp is the only unit in the party, so once the husk fears Unit 1 it has no target left
        // next round.
        Assert.Contains(Combatant("Unit 1"), husk.StatusEffects.FearedOf);

        Choose("Ability 1", "Enemy 1");
        Do("wait 2");
        Assert.Equal(100, husk.Stats.CurrentHealth);
        Assert.False(BattleController.Instance.ActionQueue.ContainsKey(husk));
    }

    [Fact]
    public void AnAbilityOnCooldownIsNotClickableUntilTheNextBattle()
    {
        SendParty(1, "Grimp", "Cynda");
        StartBattle(GameAssets.LoneHusk);
        Choose("Ability 1", "Enemy 1");
        Choose("Ability 1", "Enemy 1");
        FinishRound();
        // The Return Button shows that the first battle ended, with Ability 1 used in it.
        Assert.NotNull(Find("Return Button"));

        StartBattle(GameAssets.LoneHusk);
        Choose("Ability 2", "Enemy 1");
        WaitFor(() => Find("Ability 1") != null);
        // Ability 1 was used in the first battle yet is clickable again here, so cooldowns do not
        // carry from one battle to the next.
        Assert.True(Interactable("Ability 1"));
        Do("click Ability 1", "click Enemy 1");
        FinishRound();
        WaitFor(() => Find("Ability 1") != null && Find("Unit 1 Turn") == null);
        Choose("Ability 1", "Enemy 1");
        WaitFor(() => Find("Ability 1") != null);
        // Once used in this battle, Ability 1 is on cooldown and its button cannot be clicked.
        Assert.False(Interactable("Ability 1"));
    }

    [Fact]
    public void AUnitThatDiesIsRemovedFromTheOwnedSnapshots()
    {
        SendParty(1, "Grimp");
        StartBattle(GameAssets.LoneHusk);
        Combatant grimp = Combatant("Unit 1");
        // 340 raw damage before the round leaves Grimp to die during it; afterwards no snapshot or
        // expedition ID remains, and two seconds later its object is gone.
        grimp.TakeDamage(340, true, true);
        Choose("Ability 1", "Enemy 1");
        FinishRound();

        Assert.Empty(SnapshotManager.Instance.GetUnitDataSnapshots());
        Assert.Empty(SnapshotManager.Instance.GetUnitExpeditionIDs());
        Do("wait 2");
        Assert.Null(Find("Unit 1"));
    }
}
