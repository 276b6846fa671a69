using System;
using UnityEngine;

/// <summary>
/// This script manages system-wide broadcasts for UI purposes.
/// </summary>
public class BatDataEvents : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake and never cleared here, so Instance is null until that Awake has run.
    /// </summary>
    private static BatDataEvents _instance;

    /// <summary>
    /// Gets the global instance of the <see cref="BatDataEvents"/> class.
    /// </summary >
    public static BatDataEvents Instance
    {
        get { return _instance; }
    }

    #region Data (Model) Events
    /// <summary>
    /// The ActionType that defines the selected ability type.
    /// </summary>
     public event Action<Ability> OnAbilitySelected;

    /// <summary>
    /// Occurs when a unit is selected to be linked in a chain link, or to initiate it
    /// </summary>
    public event Action OnChainLinkSelected;

    /// <summary>
    /// The Combatant that defines the selected combatant target.
    /// </summary>
    public event Action<Combatant> OnTargetSelected;

    /// <summary>
    /// The Combatant that defines the selected unit to link in the Chain Link.
    /// </summary>
    public event Action<Combatant> OnLinkUnitSelected;

    /// <summary>
    /// The combatant that died on the allied side during battle
    /// </summary>
    public event Action<Combatant> OnUnitDeath;

    /// <summary>
    /// The combatant that died on the enemy side during battle
    /// </summary>
    public event Action<Combatant> OnEnemyDeath;

    /// <summary>
    /// Occurs when the entire battle initializes
    /// </summary>
    public event Action OnBattleStarted;

    /// <summary>
    /// Occurs when the battle ends.
    /// </summary>
    public event Action OnBattleEnded;
    #endregion

    private void Awake()
    {
        // A second copy destroys its whole GameObject and returns, so the first instance stays the
        // global one.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
        _instance = this;
    }

    #region Event Notifiers
    /// <summary>
    /// Call this when the player selects an ability. Triggered in the Action Select step of the battle.
    /// </summary>
    public void AbilitySelected(Ability ability)
    {
        // Handlers run synchronously in subscription order. With no subscribers the call does
        // nothing.
        OnAbilitySelected?.Invoke(ability);
    }

    /// <summary>
    /// Call this when the player selects chain link. Triggered in the Action Select step of the battle.
    /// </summary>
    public void ChainLinkSelected()
    {
        OnChainLinkSelected?.Invoke();
    }

    /// <summary>
    /// Call this when a combatant target is selected. Triggered in the Action Select steps of the battle.
    /// </summary>
    public void TargetSelected(Combatant combatant)
    {
        OnTargetSelected?.Invoke(combatant);
    }

    /// <summary>
    /// Call this when a unit target is selected during chain link start. Triggered in chain link selection.
    /// </summary>
    public void LinkUnitSelected(Combatant unit)
    {
        OnLinkUnitSelected?.Invoke(unit);
    }

    /// <summary>
    /// Calls this when a unit has died from battle.
    /// </summary>
    public void RemoveUnit(Combatant combatant)
    {
        // Only raises the event. Nothing in this class changes any unit list.
        OnUnitDeath?.Invoke(combatant);
    }

    /// <summary>
    /// Calls this when an enemy has died from battle.
    /// </summary>
    public void RemoveEnemy(Combatant combatant)
    {
        // Only raises the event. BatEnemyManager drops the combatant from its active list in its
        // handler.
        OnEnemyDeath?.Invoke(combatant);
    }

    /// <summary>
    /// Calls this when the battle begins.
    /// </summary>
    public void BattleStarted()
    {
        OnBattleStarted?.Invoke();
    }

    /// <summary>
    /// Calls this when the battle has ended.
    /// </summary>
    public void BattleEnded()
    {
        OnBattleEnded?.Invoke();
    }
    #endregion
}
