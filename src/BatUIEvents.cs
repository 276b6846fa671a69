/*
 * Scene-singleton event channel for battle UI state: what can be clicked, which combatant's
 * actions to show, and which ability was pressed. Each method raises one event with
 * null-conditional invoke, so raising it with no subscribers does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BatUIEvents : MonoBehaviour
{
    // Singleton Instance
    private static BatUIEvents _instance;

    public static BatUIEvents Instance => _instance;

    public event Action OnReadyToSelectEnemy;
    public event Action<bool> OnEnemySelected;
    /// <summary>
    /// The bool selects link mode: true makes unit clicks report a chain-link partner, false a
    /// plain target.
    /// </summary>
    public event Action<bool> OnReadyToSelectUnit;
    public event Action OnUnitSelected;
    public event Action<Combatant> OnReadyForAction;
    public event Action<Ability> OnAbilitySelected;

    private BattleUIPopulator battleUIPopulator;

    private void Awake()
    {
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }
        battleUIPopulator = FindAnyObjectByType<BattleUIPopulator>();
    }

    public IEnumerator PopulateBattleUI(List<Enemy> enemies)
    {
        // Waits for the populator to finish with every enemy before the coroutine ends.
        yield return StartCoroutine(battleUIPopulator.Initialize(enemies));

        yield return null;
    }

    public void EnableEnemySelection()
    {
        OnReadyToSelectEnemy?.Invoke();
    }

    public void EnableUnitSelection(bool state)
    {
        OnReadyToSelectUnit?.Invoke(state);
    }

    public void UnitSelected()
    {
        OnUnitSelected?.Invoke();
    }

    public void TargetSelected()
    {
        // Always raises false; subscribers use this event only as a "selection done" signal.
        OnEnemySelected?.Invoke(false);
    }

    public void ShowActions(Combatant combatant)
    {
        OnReadyForAction?.Invoke(combatant);
    }

    public void AbilityButtonPressed(Ability ability)
    {
        OnAbilitySelected?.Invoke(ability);
    }
}
