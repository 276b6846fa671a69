/*
 * Builds the hub scene's objects in code and fills their serialized fields by name with
 * SceneKit.Set, mostly from GameAssets. Build runs in a fixed order: managers and event objects,
 * then the canvas with plaza and citadel layers, the chains, overlays and buildings, and last the
 * area controller and cameras that take references to what came before. An object must exist
 * before a Set or a button callback names it, so realmSummoner, gate and the hexer overlay are
 * each made before their users. The plaza layer starts shown and the citadel layer hidden.
 */
using System.Collections.Generic;
using TMPro;
using Unity.Cinemachine;
using UnityEngine;
using UnityEngine.UI;
using static SceneKit;

/// <summary>
/// Scene 0, the hub: what Unity would load from the scene file, built in code with its serialized fields filled.
/// </summary>
public static class HubScene
{
    /// <summary>
    /// Chains 1 to UnlockedChains start unlocked and the rest up to ChainCount locked: with 7 and
    /// 5, chains 6 and 7 are locked.
    /// </summary>
    public const int ChainCount = 7;
    public const int UnlockedChains = 5;

    public static void Build()
    {
        // For the manager classes shown here, Awake keeps the first instance alive across loads
        // and destroys any later copy, so a second hub build keeps the earlier managers.
        Make<GameManager>("GameManager");
        Make<SnapshotManager>("SnapshotManager");
        Make<MySceneManager>("MySceneManager");
        Make<AudioManager>("AudioManager");
        Make<ResourceManager>("ResourceManager");
        // The carrier survives scene loads, so the area set here is still held by
        // ExpeditionDataCarrier.Instance in the expedition scene.
        Set(Make<ExpeditionDataCarrier>("ExpeditionDataCarrier"), "SelectedAreaInfo", GameAssets.Area);
        Make<HubEventHub>("HubEventHub");
        Make<HubDataEvents>("HubDataEvents");
        // Kept so both overlays' close buttons can re-enable the click areas.
        HubUIEvents uiEvents = Make<HubUIEvents>("HubUIEvents");
        BuildAudio(Make<HubAudioEvents>("HubAudioEvents"));
        // One object carries all four hub initializer components.
        Make("HubMainInitializer", null, typeof(HubMainInitializer), typeof(HubDataInitializer), typeof(HubUIInitializer), typeof(HubAudioInitializer));
        HubChainSprites chainSprites = Make<HubChainSprites>("HubChainSprites");
        Set(chainSprites, "lockedSprite", GameAssets.LockedChain);
        Set(chainSprites, "availableSprite", GameAssets.AvailableChain);
        Make<ChainManagerInitializer>("ChainManagerInitializer");
        Make<Camera>("Main Camera");
        Transform units = Make("Units", null).transform;
        UnitFactory unitFactory = Make<UnitFactory>("UnitFactory");
        Set(unitFactory, "unitPrefab", GameAssets.UnitPrefab);
        Set(unitFactory, "parentTransform", units);
        RealmSummoner realmSummoner = Make<RealmSummoner>("RealmSummoner");
        // The pools follow the subtypes in GameAssets: Cynda and Grendsen are Elemental, and Grimp
        // is Nightmare.
        Set(realmSummoner, "elementalUnitPool", new List<Unit> { GameAssets.Cynda, GameAssets.Grendsen });
        Set(realmSummoner, "nightmareUnitPool", new List<Unit> { GameAssets.Grimp });

        Transform canvas = Ui("Canvas", null).transform;
        canvas.position = new Vector3(960f, 540f, 0f); // a screen-space canvas sits at the centre of a 1920x1080 screen
        GameObject plazaBackground = Image("Plaza BKG", canvas, GameAssets.PlazaBackground).gameObject;
        GameObject citadelBackground = Image("Citadel BKG", canvas, GameAssets.CitadelBackground).gameObject;
        // The citadel starts hidden at every level: background off, canvas transparent and not
        // catching raycasts, and its click areas and texts off. HubAreaController receives all of
        // these below.
        citadelBackground.SetActive(false);
        CanvasGroup plazaCanvas = Ui("Plaza Canvas", canvas, typeof(CanvasGroup)).GetComponent<CanvasGroup>();
        CanvasGroup citadelCanvas = Ui("Citadel Canvas", canvas, typeof(CanvasGroup)).GetComponent<CanvasGroup>();
        citadelCanvas.alpha = 0f;
        citadelCanvas.blocksRaycasts = false;
        Transform plazaClickAreas = Ui("Plaza Click Areas", plazaCanvas.transform).transform;
        Transform plazaTexts = Ui("Plaza Texts", plazaCanvas.transform).transform;
        Transform citadelClickAreas = Ui("Citadel Click Areas", citadelCanvas.transform).transform;
        Transform citadelTexts = Ui("Citadel Texts", citadelCanvas.transform).transform;
        citadelClickAreas.gameObject.SetActive(false);
        citadelTexts.gameObject.SetActive(false);

        HubChainManager chainManager = Ui("Chains", canvas, typeof(HubChainManager)).GetComponent<HubChainManager>();
        // Chains are numbered from 1: chain 3 is set unlocked and joins availableChains, while
        // chain 6 keeps unlocked unset, gets the LockedChain sprite and joins lockedChains.
        for (int i = 1; i <= ChainCount; i++)
        {
            GameObject chainObject = Ui("Chain " + i, chainManager.transform, typeof(Image), typeof(Chain), typeof(ChainImageHandler));
            Chain chain = chainObject.GetComponent<Chain>();
            if (i <= UnlockedChains)
            {
                Set(chain, "unlocked", true);
                chainManager.availableChains.Add(chain);
            }
            else
            {
                // Only locked chains get a sprite from this builder.
                chainObject.GetComponent<Image>().sprite = GameAssets.LockedChain;
                chainManager.lockedChains.Add(chain);
            }
        }

        // The warning text's own object carries the WarningDisplay that writes into it.
        TMP_Text warning = Text("Warning", canvas, "");
        Set(warning.gameObject.AddComponent<WarningDisplay>(), "warningText", warning);

        // The same hexer overlay goes to ChainOverlayInit and to the Hexer building, so it is
        // built first.
        GameObject hexerOverlay = BuildHexerOverlay(canvas, realmSummoner, uiEvents);
        Set(Make<ChainOverlayInit>("ChainOverlayInit"), "chainOverlay", hexerOverlay);
        // Gate must exist before its overlay, whose slots and Send button refer to it.
        Gate gate = Building<Gate>("Gate", plazaClickAreas, plazaTexts);
        Set(gate, "overlay", BuildGateOverlay(canvas, gate, uiEvents));
        Set(Building<Hexer>("Hexer", plazaClickAreas, plazaTexts), "overlay", hexerOverlay);
        Building<Scrapper>("Scrapper", plazaClickAreas, plazaTexts);
        Building<Alleyway>("Alleyway", plazaClickAreas, plazaTexts);
        Building<Citadel>("Citadel", plazaClickAreas, plazaTexts);
        // The Plaza building sits in the citadel layer, as the click area there.
        Building<Plaza>("Plaza", citadelClickAreas, citadelTexts);

        HubAreaController areaController = Make<HubAreaController>("HubAreaController");
        Set(areaController, "plazaBKG", plazaBackground);
        Set(areaController, "citadelBKG", citadelBackground);
        Set(areaController, "plazaCanvas", plazaCanvas);
        Set(areaController, "citadelCanvas", citadelCanvas);
        Set(areaController, "plazaClickAreas", plazaClickAreas.gameObject);
        Set(areaController, "citadelClickAreas", citadelClickAreas.gameObject);
        Set(areaController, "plazaTexts", plazaTexts.gameObject);
        Set(areaController, "citadelTexts", citadelTexts.gameObject);

        // A black, fully transparent, inactive image; HubCameraManager gets it as fadeSquare.
        Image fade = Image("Fade", canvas, null);
        fade.color = new Color(0f, 0f, 0f, 0f);
        fade.gameObject.SetActive(false);
        HubCameraManager cameraManager = Make<HubCameraManager>("HubCameraManager");
        Set(cameraManager, "fadeSquare", fade);
        Set(cameraManager, "defaultCamera", Make<CinemachineCamera>("Default Camera"));
        Set(cameraManager, "zoomCamera", Make<CinemachineCamera>("Zoom Camera"));
    }

    /// <summary>
    /// Makes a name text under the layer's texts and an object with T and HubAreaClicker under its
    /// click areas, then links the text to the clicker: Building&lt;Gate&gt;("Gate", ...) makes
    /// Gate Name and Gate.
    /// </summary>
    private static T Building<T>(string name, Transform clickAreas, Transform texts) where T : HubInteractable
    {
        TMP_Text nameText = Text(name + " Name", texts, name);
        GameObject building = Ui(name, clickAreas, typeof(T), typeof(HubAreaClicker));
        Set(building.GetComponent<HubAreaClicker>(), "vendorNameText", nameText);
        return building.GetComponent<T>();
    }

    /// <summary>
    /// The pull button calls realmSummoner.BeginPullUnit. Three pull chains and a spot for the
    /// pulled unit go to RealmPullChains, and three buttons summon each unit through
    /// DirectSummoner.
    /// </summary>
    private static GameObject BuildHexerOverlay(Transform canvas, RealmSummoner realmSummoner, HubUIEvents uiEvents)
    {
        GameObject overlay = Ui("Hexer Overlay", canvas);
        TMP_Text hexerText = Text("Hexer Text", overlay.transform, "");
        Set(hexerText.gameObject.AddComponent<TextController>(), "textBox", hexerText);
        Button("Pull Button", overlay.transform, "Realm Pull", realmSummoner.BeginPullUnit);

        RealmPullChains pullChains = Ui("Realm Pull Chains", overlay.transform, typeof(RealmPullChains)).GetComponent<RealmPullChains>();
        List<GameObject> chains = new List<GameObject>();
        for (int i = 1; i <= 3; i++)
            chains.Add(Ui("Pull Chain " + i, pullChains.transform));
        Set(pullChains, "chains", chains);
        Set(pullChains, "pulledPrefab", GameAssets.PulledUnitPrefab);
        Set(pullChains, "pulledParent", Ui("Pulled Unit Spot", pullChains.transform).transform);

        DirectSummoner directSummoner = Ui("Direct Summoner", overlay.transform, typeof(DirectSummoner)).GetComponent<DirectSummoner>();
        Set(directSummoner, "cynda", GameAssets.Cynda);
        Set(directSummoner, "grendsen", GameAssets.Grendsen);
        Set(directSummoner, "grimp", GameAssets.Grimp);
        Button("Summon Cynda", directSummoner.transform, "Cynda", directSummoner.SummonCynda);
        Button("Summon Grendsen", directSummoner.transform, "Grendsen", directSummoner.SummonGrendsen);
        Button("Summon Grimp", directSummoner.transform, "Grimp", directSummoner.SummonGrimp);
        CloseButton("Hexer Close", overlay, uiEvents);
        return overlay;
    }

    /// <summary>
    /// Gives the gate four slot images as initLists, adds the unit select window with its list
    /// parent and panel prefab, binds Send to gate.SendOnExpedition, and leaves the overlay
    /// inactive.
    /// </summary>
    private static GameObject BuildGateOverlay(Transform canvas, Gate gate, HubUIEvents uiEvents)
    {
        GameObject overlay = Ui("Gate Overlay", canvas);
        List<Image> slots = new List<Image>();
        for (int i = 1; i <= 4; i++)
            slots.Add(Image("Slot " + i, overlay.transform, null));
        Set(gate, "initLists", slots);
        UnitSelectWindow window = Ui("Unit Select Window", overlay.transform, typeof(UnitSelectWindow)).GetComponent<UnitSelectWindow>();
        window.contentTransform = Ui("Unit List", window.transform).transform;
        window.unitPanelPrefab = GameAssets.UnitPanelPrefab;
        Button("Send Button", overlay.transform, "Send", gate.SendOnExpedition);
        CloseButton("Gate Close", overlay, uiEvents);
        overlay.SetActive(false);
        return overlay;
    }

    /// <summary>
    /// Hides the overlay first, then re-enables the hub click areas through HubUIEvents.
    /// </summary>
    private static void CloseButton(string name, GameObject overlay, HubUIEvents uiEvents)
    {
        Button(name, overlay.transform, "Close", () =>
        {
            overlay.SetActive(false);
            uiEvents.EnableClickAreas();
        });
    }

    /// <summary>
    /// GameAssets.Sound adds the event:/ prefix, so the Laugh entry points at event:/Hexer/Laugh;
    /// the hexer is the only character bank.
    /// </summary>
    private static void BuildAudio(HubAudioEvents audioEvents)
    {
        Set(audioEvents, "musicData", new List<HubAudioEvents.Music>
        {
            new HubAudioEvents.Music { musicName = "Hub BKG", eventReference = GameAssets.Sound("Music/Hub BKG") }
        });
        Set(audioEvents, "generalSoundsData", new List<HubAudioEvents.GeneralSounds>
        {
            new HubAudioEvents.GeneralSounds { soundName = "Enter Door", eventReference = GameAssets.Sound("Hub/Enter Door") },
            new HubAudioEvents.GeneralSounds { soundName = "Enter Open", eventReference = GameAssets.Sound("Hub/Enter Open") },
            new HubAudioEvents.GeneralSounds { soundName = "Realm Pull", eventReference = GameAssets.Sound("Hub/Realm Pull") }
        });
        List<HubAudioEvents.CharacterSounds> hexerSounds = new List<HubAudioEvents.CharacterSounds>();
        foreach (string sound in new[] { "Laugh", "Surprised", "Upset" })
            hexerSounds.Add(new HubAudioEvents.CharacterSounds { soundType = sound, eventReference = GameAssets.Sound("Hexer/" + sound) });
        Set(audioEvents, "characterAudioData", new List<HubAudioEvents.CharacterBank>
        {
            new HubAudioEvents.CharacterBank { characterName = "Hexer", sounds = hexerSounds }
        });
    }
}
