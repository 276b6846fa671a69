/*
 * Builds the expedition scene in one pass: event hubs and managers first, then four units and four
 * enemies on a battlefield. After them come a canvas with exploration arrows, a popup parent,
 * per-combatant indicators and the battle action buttons. Every serialized field is filled by
 * SceneKit.Set with its name as a string, so a renamed field makes Build throw
 * MissingFieldException. Lists of combatants and indicators are made once and handed to more than
 * one component as the same instances. Combatants and the arrow, ability and chain-link buttons
 * are left inactive.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Scene 1, the expedition: the map's controls and the battlefield, built in code with their serialized fields filled.
/// </summary>
public static class ExpeditionScene
{
    public static void Build()
    {
        Make<ExpEventHub>("ExpEventHub");
        Make<ExpUIEvents>("ExpUIEvents");
        Make<ExpDataEvents>("ExpDataEvents");
        BatEventHub batEventHub = Make<BatEventHub>("BatEventHub");
        Make<BatUIEvents>("BatUIEvents");
        Make<BatDataEvents>("BatDataEvents");
        // The audio component gets a one-entry list pairing the name 'Gaze SFX' with its FMOD
        // event reference.
        Set(Make<BatAudioEvents>("BatAudioEvents"), "singleTargetAbilitySoundsData", new List<BatAudioEvents.SingleTargetAbilitySounds>
        {
            new BatAudioEvents.SingleTargetAbilitySounds { soundName = "Gaze SFX", eventReference = GameAssets.Sound("Battle/Gaze SFX") }
        });
        Make<ExpeditionAudioEventManager>("ExpeditionAudioEventManager");
        // One object carries all eight initializer components; IndicatorInitializer is read back
        // from it later to receive the indicator lists.
        GameObject initializer = Make("ExpMainInitializer", null, typeof(ExpMainInitializer), typeof(ExpDataInitializer), typeof(TileMapInitializer),
            typeof(ExpUnitDataInitializer), typeof(ExpUIInitializer), typeof(ExpUnitVisualsInitializer), typeof(IndicatorInitializer), typeof(ExpeditionAudioInitializer));
        Make<ExplController>("ExplController");
        Make<ChainLinkSystem>("ChainLinkSystem");
        Make<ChainLinkInit>("ChainLinkInit");
        Make<Camera>("Main Camera");
        Make<TurnExecutionManager>("TurnExecutionManager");
        Make<BattleDataPopulator>("BattleDataPopulator");

        Transform battlefield = Make("Battlefield", null).transform;
        List<GameObject> units = new List<GameObject>();
        List<GameObject> enemies = new List<GameObject>();
        List<Combatant> enemyCombatants = new List<Combatant>();
        // i runs from 1 to 4, so units stand at x = -2, -4, -6, -8 and enemies at 2, 4, 6, 8,
        // facing each other across x = 0.
        for (int i = 1; i <= 4; i++)
        {
            units.Add(Combatant("Unit " + i, battlefield, -2f * i, typeof(UnitClickHandler)));
            enemies.Add(Combatant("Enemy " + i, battlefield, 2f * i, typeof(EnemyClickHandler), typeof(EnemyGeneralData)));
            // i starts at 1, so the enemy just added sits at i - 1.
            enemyCombatants.Add(enemies[i - 1].GetComponent<Combatant>());
        }
        Set(Make<ExpUnitManager>("ExpUnitManager"), "unitGameObjects", units);
        BatEnemyManager enemyManager = Make<BatEnemyManager>("BatEnemyManager");
        // The enemy manager receives both the objects and their Combatant components, in matching
        // order.
        Set(enemyManager, "enemyGameObjects", enemies);
        Set(enemyManager, "allEnemyCombatants", enemyCombatants);

        Transform canvas = Ui("Canvas", null).transform;
        ExplorationUI explorationUI = Ui("ExplorationUI", canvas, typeof(ExplorationUI)).GetComponent<ExplorationUI>();
        List<GameObject> arrows = new List<GameObject>();
        foreach (string direction in new[] { "Up", "Right", "Down", "Left" })
        {
            // Each arrow is labeled with its direction, gets no click listener here and starts
            // hidden.
            arrows.Add(Button(direction + " Arrow", explorationUI.transform, direction, null).gameObject);
            arrows[arrows.Count - 1].SetActive(false);
        }
        Set(explorationUI, "arrowGameObjects", arrows);
        Set(explorationUI, "returnToCampButton", Button("Return Button", explorationUI.transform, "Return to hub", explorationUI.ReturnToHub).gameObject);

        GameObject battleController = Make("BattleController", null, typeof(BattleController), typeof(TurnSystem), typeof(ActionSelectSystem), typeof(RoundExecutionSystem));
        TurnSystem turnSystem = battleController.GetComponent<TurnSystem>();
        Set(turnSystem, "planningPhasePopupPrefab", GameAssets.PlanningPopupPrefab);
        Set(turnSystem, "executionPhasePopupPrefab", GameAssets.ExecutionPopupPrefab);
        Set(turnSystem, "popupPosition", Ui("Popups", canvas).transform);

        IndicatorInitializer indicators = initializer.GetComponent<IndicatorInitializer>();
        BattleUIPopulator battleUIPopulator = Make<BattleUIPopulator>("BattleUIPopulator");
        // Unit indicator lists go only to IndicatorInitializer. The enemy lists from the next call
        // go there and also to BattleUIPopulator, as the same list objects.
        Indicators(indicators, "unit", units, canvas);
        (object healthBars, object turnIndicators, object statusEffectLists) = Indicators(indicators, "enemy", enemies, canvas);
        Set(battleUIPopulator, "enemyHealthBars", healthBars);
        Set(battleUIPopulator, "enemyTurnIndicators", turnIndicators);
        Set(battleUIPopulator, "statusEffectLists", statusEffectLists);

        BatUIActions actions = Ui("Actions", canvas, typeof(BatUIActions)).GetComponent<BatUIActions>();
        Set(actions, "abilitiesButtons", new List<Button> { AbilityButton("Ability 1", actions.transform), AbilityButton("Ability 2", actions.transform) });
        // The chain-link button calls the battle event hub's ChainLinkSelected and starts hidden.
        Button chainLink = Button("Chain Link", actions.transform, "Chain Link", batEventHub.ChainLinkSelected);
        chainLink.gameObject.SetActive(false);
        Set(actions, "chainLinkButton", chainLink);
    }

    /// <summary>
    /// Makes one combatant with the shared combat components plus the side's extra types. Two
    /// marker objects go beside it under the battlefield: a base position at x and a dash position
    /// one unit nearer x = 0.
    /// </summary>
    private static GameObject Combatant(string name, Transform battlefield, float x, params System.Type[] handlers)
    {
        GameObject combatant = Make(name, battlefield, new[] { typeof(Combatant), typeof(CombatantMovement), typeof(SpriteRenderer), typeof(Animator),
            typeof(CombatantAnimController) }.Concat(handlers).ToArray());
        Transform basePosition = Make(name + " Base", battlefield).transform;
        basePosition.position = new Vector3(x, 0f, 0f);
        Transform dashPosition = Make(name + " Dash", battlefield).transform;
        // x - Sign(x) steps toward the center: x = -2 gives -1, and x = 8 gives 7.
        dashPosition.position = new Vector3(x - System.Math.Sign(x), 0f, 0f);
        // The markers are siblings of the combatant, not its children, so moving the combatant
        // leaves them where they are. The combatant starts on its base.
        combatant.transform.position = basePosition.position;
        CombatantMovement movement = combatant.GetComponent<CombatantMovement>();
        Set(movement, "BasePosition", basePosition);
        Set(movement, "EnemyDashPosition", dashPosition);
        combatant.SetActive(false);
        return combatant;
    }

    /// <summary>
    /// Builds a health slider, a 'Turn' label and a status effect list for each combatant, each
    /// following its combatant. The three lists are stored on IndicatorInitializer under names
    /// built from side, such as 'enemyHealthBars'. They are returned typed as object, which Set
    /// accepts as it is.
    /// </summary>
    private static (object, object, object) Indicators(IndicatorInitializer indicators, string side, List<GameObject> combatants, Transform canvas)
    {
        List<HealthBar> healthBars = new List<HealthBar>();
        List<TurnIndicator> turnIndicators = new List<TurnIndicator>();
        List<StatusEffectList> statusEffectLists = new List<StatusEffectList>();
        foreach (GameObject combatant in combatants)
        {
            healthBars.Add(Follow(Ui(combatant.name + " Health", canvas, typeof(Slider), typeof(HealthBar)), combatant).GetComponent<HealthBar>());
            // Text returns the label, so its GameObject is taken to attach IndicatorFollow and
            // then TurnIndicator.
            turnIndicators.Add(Follow(Text(combatant.name + " Turn", canvas, "Turn").gameObject, combatant).AddComponent<TurnIndicator>());
            GameObject effects = Follow(Ui(combatant.name + " Effects", canvas, typeof(StatusEffectList)), combatant);
            // The effects list is its own parentTransform.
            Set(effects.GetComponent<StatusEffectList>(), "parentTransform", effects.transform);
            Set(effects.GetComponent<StatusEffectList>(), "statusIconPrefab", GameAssets.StatusIconPrefab);
            statusEffectLists.Add(effects.GetComponent<StatusEffectList>());
        }
        Set(indicators, side + "HealthBars", healthBars);
        Set(indicators, side + "TurnIndicators", turnIndicators);
        Set(indicators, side + "StatusEffectLists", statusEffectLists);
        return (healthBars, turnIndicators, statusEffectLists);
    }

    private static GameObject Follow(GameObject indicator, GameObject combatant)
    {
        indicator.AddComponent<IndicatorFollow>().target = combatant.transform;
        return indicator;
    }

    /// <summary>
    /// Makes a hidden ability button with an empty label and an info panel child that its
    /// HoverRegion shows. AbilityInfo gets the button's own label, plus name and description texts
    /// for the ability and for each of three sub-regions.
    /// </summary>
    private static Button AbilityButton(string name, Transform parent)
    {
        Button button = Button(name, parent, "", null);
        AbilityInfo info = button.gameObject.AddComponent<AbilityInfo>();
        GameObject panel = Ui(name + " Info", button.transform);
        Set(button.gameObject.AddComponent<HoverRegion>(), "PanelToDisplay", panel);
        Set(info, "buttonText", button.GetComponent<TMP_Text>());
        Set(info, "abilityName", Text(name + " Name", panel.transform, ""));
        Set(info, "abilityDescription", Text(name + " Description", panel.transform, ""));
        foreach (string region in new[] { "PreAction", "Reaction", "Combo" })
        {
            GameObject regionObject = Ui(name + " " + region, panel.transform);
            // Field names come from the region word: 'PreAction' gives preActionRegion,
            // abilityPreActionName and abilityPreActionDescription.
            Set(info, char.ToLower(region[0]) + region.Substring(1) + "Region", regionObject);
            Set(info, "ability" + region + "Name", Text(name + " " + region + " Name", regionObject.transform, ""));
            Set(info, "ability" + region + "Description", Text(name + " " + region + " Description", regionObject.transform, ""));
        }
        button.gameObject.SetActive(false);
        return button;
    }
}
