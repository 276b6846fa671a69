/*
 * Runtime battle participant that wraps stats, status effects and abilities, and announces each
 * battle phase through events for other components to react to. InitializeCombatant must run
 * first, since it builds Stats from an ICombatData source. A turn ends only after the ability
 * cooldown coroutine finishes, and using an ability applies its cooldown and ticks static effects.
 * Death raises OnDeath with the unit ID, grants loot for non-player combatants, clears effects and
 * hides the object two seconds later.
 */
using System.Collections;
using UnityEngine;

public class Combatant : MonoBehaviour
{
    public event System.Action OnTurnBegin;
    public event System.Action OnTurnEnd;
    public event System.Action<float> OnDamageTaken;
    public event System.Action OnReturnToIdle;
    public event System.Action OnAttacking;
    public event System.Action<int> OnDeath;
    public event System.Action OnBattleConcluded;
    public event System.Action OnMoving;

    [field: SerializeField] public CombStats Stats { get; private set; }
    [field: SerializeField] public CombStatusEffects StatusEffects { get; private set; } = new CombStatusEffects();
    public AbilityRuntimeData AbilityRuntimeData { get; private set; } = new AbilityRuntimeData();
    [field: SerializeField] public int UnitID { get; private set; }
    [field: SerializeField] public SpecializationType SpecializationType { get; private set; }
    [field: SerializeField] public LootTable LootTable { get; private set; }

    /// <summary>
    /// Health of exactly 0 counts as dead, as does anything below it.
    /// </summary>
    public bool IsAlive => Stats.CurrentHealth > 0;
    public bool IsPlayerControlled { get; private set; }
    public bool AwaitingChainLink { get; private set; }

    public void InitializeCombatant(ICombatData data, int assignedUnitID)
    {
        // A fresh CombStats is built on every call, so any shield from a previous battle is
        // dropped.
        Stats = new CombStats(data.GetMaxHealth(), data.GetCurrentHealth(), data.GetAttack(), data.GetSpeed(), data.GetDefense(), data.GetDamageReduction());

        // Clearing before re-adding keeps abilities from an earlier initialization from piling up.
        AbilityRuntimeData.FullClear();

        foreach (Ability ability in data.GetAbilities())
        {
            AbilityRuntimeData.AddAbility(ability);
        }

        SpecializationType = data.GetSpecializationType();
        IsPlayerControlled = data.IsPlayerControlled();
        LootTable = data.GetLootTable();
        UnitID = assignedUnitID;
    }

    public void BeginTurn()
    {
        OnTurnBegin?.Invoke();
    }

    public IEnumerator EndTurn()
    {
        // OnTurnEnd is raised only once the cooldown coroutine has completed.
        yield return StartCoroutine(AbilityRuntimeData.IterateCooldowns());
        OnTurnEnd?.Invoke();
    }

    public void ReturnToIdle()
    {
        OnReturnToIdle?.Invoke();
    }

    public void MoveCombatant(Combatant target, float dashSpeed)
    {
        CombatantMovement combatantMovement = GetComponent<CombatantMovement>();

        // Passing itself as the target means returning to its own base position; any other target
        // makes it dash to that target's EnemyDashPosition, so both objects need a
        // CombatantMovement.
        if (target == this)
        {
            StartCoroutine(combatantMovement.MoveBackToBasePosition(dashSpeed));
        }
        else
        {
            combatantMovement.MoveCombatant(target.GetComponent<CombatantMovement>().EnemyDashPosition, dashSpeed);
        }

        OnMoving?.Invoke();
    }

    public void UsedAbility(Ability ability)
    {
        OnAttacking?.Invoke();
        AbilityRuntimeData.ApplyCooldown(ability);
        StartCoroutine(StatusEffects.IterateStatic());
    }

    public void TakeDamage(float damage, bool ignoreDefense, bool ignoreReduction)
    {
        Stats.TakeDamage(damage, ignoreDefense, ignoreReduction);
        // Listeners receive the damage before shield, defense and reduction are applied, not the
        // health actually lost.
        OnDamageTaken?.Invoke(damage);
    }

    public IEnumerator Die()
    {
        OnDeath?.Invoke(UnitID);

        // Unit and UnitDataSnapshot return no loot table, so loot is rolled only for combatants
        // that are not player-controlled.
        if (!IsPlayerControlled)
        {
            var loot = LootTable.DropLoot();

            foreach ((Resource, int) item in loot)
            {
                var resource = item.Item1;
                var amount = item.Item2;
                ResourceManager.Instance.AddResource(resource, amount);
            }
        }

        StatusEffects.Reset();

        yield return new WaitForSeconds(2);
        gameObject.SetActive(false);
    }

    public void BattleConlcuded()
    {
        AbilityRuntimeData.BattleConcluded();
        OnBattleConcluded?.Invoke();
    }
}
