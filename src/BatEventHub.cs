/*
 * Central entry point that turns battle triggers and player clicks into paired calls on the data
 * event channel (BatDataEvents) and the UI event channel (BatUIEvents). It also starts battles and
 * ends them. It is a scene singleton: a second instance destroys its own GameObject in Awake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BatEventHub : MonoBehaviour
{
    // Singleton Instance
    private static BatEventHub _instance;

    private BattleDataPopulator battleDataPopulator;

    public static BatEventHub Instance => _instance;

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
        battleDataPopulator = FindAnyObjectByType<BattleDataPopulator>();
    }

    public IEnumerator EnemyTileEntered(List<Enemy> enemies)
    {
        // Enemy data must be fully populated before UI population starts, because the UI populator
        // reads the active combatant list this step fills.
        yield return StartCoroutine(battleDataPopulator.PopulateBattle(enemies));

        // The UI coroutine is started but not awaited, so BeginBattle and BattleStarted run while
        // it may still be stepping through enemies one frame at a time.
        StartCoroutine(BatUIEvents.Instance.PopulateBattleUI(enemies));

        BattleController.Instance.BeginBattle();
        BatDataEvents.Instance.BattleStarted();
    }

    public void ReadyToSelectAction(Combatant combatant)
    {
        BatUIEvents.Instance.ShowActions(combatant);
    }

    public void ReadyToSelectTarget()
    {
        BatUIEvents.Instance.EnableEnemySelection();
    }

    public void ReadyToSelectLinkTarget()
    {
        BatUIEvents.Instance.EnableUnitSelection(true);
    }

    public void AbilitySelected(Ability ability)
    {
        // The data event goes first, so ActionSelectSystem starts its target loop before any
        // target can be clicked.
        BatDataEvents.Instance.AbilitySelected(ability);
        BatUIEvents.Instance.AbilityButtonPressed(ability);
        // Attack and support abilities target enemies. Move abilities target units with link mode
        // off, so a unit click reports TargetSelected. Other types enable no selection here.
        switch (ability.Type)
        {
            case AbilityType.FrontAttack:
            case AbilityType.FrontSupport:
                BatUIEvents.Instance.EnableEnemySelection();
                break;
            case AbilityType.FrontMove:
            case AbilityType.BackMove:
                BatUIEvents.Instance.EnableUnitSelection(false);
                break;
        }
    }

    public void ChainLinkSelected()
    {
        BatDataEvents.Instance.ChainLinkSelected();
        // True puts unit clicks into link mode, so the next unit click reports LinkUnitSelected
        // rather than a target.
        BatUIEvents.Instance.EnableUnitSelection(true);
    }

    public void TargetSelected(Combatant combatant)
    {
        BatDataEvents.Instance.TargetSelected(combatant);
        // Tells the UI an enemy was chosen, which hides the ability buttons and turns enemy
        // clicking off.
        BatUIEvents.Instance.TargetSelected();
    }

    public void LinkUnitSelected(Combatant unit)
    {
        BatDataEvents.Instance.LinkUnitSelected(unit);
    }

    public void RemoveCombatant(Combatant combatant)
    {
        StartCoroutine(CombatantRemovalProcess(combatant));
    }

    private IEnumerator CombatantRemovalProcess(Combatant combatant)
    {
        // Player-controlled combatants are removed as units, all others as enemies.
        if (combatant.IsPlayerControlled)
        {
            BatDataEvents.Instance.RemoveUnit(combatant);
        }
        else
        {
            BatDataEvents.Instance.RemoveEnemy(combatant);
        }

        yield return null;
    }

    public void BattleEnded()
    {
        // The data event fires before control returns to exploration and the tile changes.
        BatDataEvents.Instance.BattleEnded();
        ExpEventHub.Instance.ReadyToMove();

        ExplController.Instance.ChangeTile();
    }
   
}
