/*
 * Builds every asset of the game once, as static readonly fields that the hub scene and the rest
 * of the game read directly. C# runs these initializers in the order they are written, before any
 * field is first read. Each field that another one passes in (a combo or reaction ability, an
 * effect, a resource, an enemy, a group) is therefore declared above its user; moving it below
 * would hand null to the builder. The private helpers fix the values shared by each kind of asset
 * and pass name and value pairs to SceneKit.Asset, each string naming a member of the built type.
 */
using System.Collections.Generic;
using FMODUnity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's assets, made once in code as Unity would load them from the project: units, enemies, abilities,
/// status effects, loot, the expedition area, sounds and prefabs. The art is blank: sprites and animator controllers are named placeholders.
/// </summary>
public static class GameAssets
{
    /// <summary>
    /// HubScene gives both chain sprites to HubChainSprites, and also sets LockedChain straight on
    /// each chain past UnlockedChains.
    /// </summary>
    public static readonly Sprite LockedChain = new Sprite { name = "Locked Chain" };
    public static readonly Sprite AvailableChain = new Sprite { name = "Available Chain" };
    public static readonly Sprite PlazaBackground = new Sprite { name = "Plaza" };
    public static readonly Sprite CitadelBackground = new Sprite { name = "Citadel" };

    /// <summary>
    /// Loot names each table after its resource, so a resource named Bone gets a table named Bone
    /// Loot.
    /// </summary>
    public static readonly Resource Bone = SceneKit.Asset<Resource>("Bone");
    public static readonly Resource Ectoplasm = SceneKit.Asset<Resource>("Ectoplasm");

    /// <summary>
    /// The flags are isStatic, then isNegative: Braced is static and not negative, Burned and
    /// Affliction are negative and not static, and Feared and Weakened are both.
    /// </summary>
    public static readonly StatusEffectData Braced = Effect<BracedEffectData>("Braced", true, false);
    public static readonly StatusEffectData Burned = Effect<BurnedEffectData>("Burned", false, true);
    public static readonly StatusEffectData Affliction = Effect<AfflictionEffectData>("Affliction", false, true);
    public static readonly StatusEffectData Feared = Effect<FearedEffectData>("Feared", true, true);
    public static readonly StatusEffectData Weakened = Effect<WeakenedEffectData>("Weakened", true, true);

    /// <summary>
    /// The combo chain Bite, then Chomp, then Devour is declared last to first because the combo
    /// argument reads the field. Devour must already hold its asset when Chomp is built, and
    /// Devour's null ends the chain.
    /// </summary>
    public static readonly Ability Devour = Ability<Devour>("Devour", "Swallows a weakened foe whole.", 0, 120, null);
    public static readonly Ability Chomp = Ability<Chomp>("Chomp", "Bites down again; devours a foe below 15% health.", 0, 20, Devour);
    public static readonly Ability Bite = Ability<Bite>("Bite", "A quick bite that always leads into Chomp.", 0, 40, Chomp);
    /// <summary>
    /// Declared before Swipe, which names it as its ReactionAbility; the field keeps this spelling,
    /// while the display name is Phantom Swipe.
    /// </summary>
    public static readonly Ability PhatomSwipe = Ability<PhatomSwipe>("Phantom Swipe", "A spectral claw that strikes and returns.", 0, 35, null);
    /// <summary>
    /// The extra pairs are set after the common ones, so TargetType and ReactionAbility come on top
    /// of what the Ability helper sets.
    /// </summary>
    public static readonly Ability Swipe = Ability<Swipe>("Swipe", "Claws a foe; answers an ally's attack with Phantom Swipe.", 0, 50, null,
        ("TargetType", TargetType.InitiatorTarget), ("ReactionAbility", PhatomSwipe));
    public static readonly Ability FlameWhip = Ability<FlameWhip>("Flame Whip", "Lashes a foe; lashes twice if it burns.", 0, 70, null);
    /// <summary>
    /// Cooldown 2 and base potency 40, then Burned with duration 2, chance 100 and effect potency
    /// 25.
    /// </summary>
    public static readonly Ability MinorIgnition = Ability<MinorIgnition>("Minor Ignition", "Sets every foe alight.", 2, 40, null,
        ("StatusEffectData", Burned), ("EffectDuration", 2), ("EffectChance", 100), ("EffectPotency", 25f));
    /// <summary>
    /// The four gazes share the Gaze class and differ only in effect data and numbers; Dread Gaze
    /// sets no EffectPotency, so that member is left as the asset has it.
    /// </summary>
    public static readonly Ability DreadGaze = Ability<Gaze>("Dread Gaze", "Stares a foe down: it fears the caster.", 2, 30, null,
        ("StatusEffectData", Feared), ("EffectDuration", 3), ("EffectChance", 100));
    public static readonly Ability BracingGaze = Ability<Gaze>("Bracing Gaze", "Stares a foe down, which braces it: more defense.", 2, 30, null,
        ("StatusEffectData", Braced), ("EffectDuration", 2), ("EffectChance", 100), ("EffectPotency", 0.5f));
    public static readonly Ability WitheringGaze = Ability<Gaze>("Withering Gaze", "Saps a unit's strength: less attack.", 2, 20, null,
        ("StatusEffectData", Weakened), ("EffectDuration", 2), ("EffectChance", 100), ("EffectPotency", 0.2f));
    public static readonly Ability CursedGaze = Ability<Gaze>("Cursed Gaze", "Afflicts a unit with a lasting curse.", 2, 20, null,
        ("StatusEffectData", Affliction), ("EffectDuration", 2), ("EffectChance", 100), ("EffectPotency", 15f));
    public static readonly Ability Stalk = Ability<Stalk>("Stalk", "Creeps up and strikes.", 0, 40, null);

    /// <summary>
    /// Arguments run health, attack, speed, defense, reduction, then abilities: Cynda has 400
    /// health, 60 attack, 12 speed, 5 defense and 0.1 reduction, and its description becomes
    /// Elemental AOE.
    /// </summary>
    public static readonly Unit Cynda = Unit("Cynda", "Elemental", SpecializationType.AOE, 400, 60, 12, 5, 0.1f, MinorIgnition, FlameWhip);
    public static readonly Unit Grendsen = Unit("Grendsen", "Elemental", SpecializationType.Tank, 600, 45, 8, 15, 0.2f, Swipe, BracingGaze);
    public static readonly Unit Grimp = Unit("Grimp", "Nightmare", SpecializationType.SingleTarget, 350, 70, 14, 5, 0f, Bite, DreadGaze);

    /// <summary>
    /// Enemies take no defense or reduction; Husk drops 1 to 3 Bone at chance 1, and each enemy
    /// lists Stalk first, then a gaze.
    /// </summary>
    public static readonly Enemy Husk = Enemy("Husk", 300, 40, 10, Loot(Bone, 1, 3, 1f), Stalk, WitheringGaze);
    public static readonly Enemy Wraith = Enemy("Wraith", 250, 50, 11, Loot(Ectoplasm, 1, 2, 1f), Stalk, CursedGaze);

    /// <summary>
    /// The weights are 50, 30 and 20, 100 in all; Husk Pack lists the same Husk asset twice.
    /// </summary>
    public static readonly EnemyGroup LoneHusk = Group("Lone Husk", 50, Husk);
    public static readonly EnemyGroup HuskPack = Group("Husk Pack", 30, Husk, Husk);
    public static readonly EnemyGroup Haunting = Group("Haunting", 20, Husk, Wraith);

    /// <summary>
    /// The only area built here; HubScene stores it in ExpeditionDataCarrier.SelectedAreaInfo.
    /// </summary>
    public static readonly ExpeditionAreaInfo Area = SceneKit.Asset<ExpeditionAreaInfo>("Ashen Wastes",
        ("EnemyGroups", new List<EnemyGroup> { LoneHusk, HuskPack, Haunting }));

    /// <summary>
    /// Prefabs are handed to Engine.Asset as factories; UnitFactory in the hub gets this one as
    /// unitPrefab.
    /// </summary>
    public static readonly GameObject UnitPrefab = Engine.Asset(() => SceneKit.Make("Unit", null, typeof(Combatant)));

    public static readonly GameObject PulledUnitPrefab = Engine.Asset(() => SceneKit.Ui("Pulled Unit", null, typeof(Image)));

    public static readonly GameObject SelectButtonPrefab = Engine.Asset(() => SceneKit.Button("Select Button", null, "Select", null).gameObject);

    /// <summary>
    /// Builds a UnitSelectPopulator with name and health texts and a button spot as children, then
    /// fills its fields by name. SelectButtonPrefab is declared above, so it is already set
    /// whenever this factory runs.
    /// </summary>
    public static readonly GameObject UnitPanelPrefab = Engine.Asset(() =>
    {
        UnitSelectPopulator panel = SceneKit.Ui("Unit Panel", null, typeof(UnitSelectPopulator)).GetComponent<UnitSelectPopulator>();
        SceneKit.Set(panel, "nameText", SceneKit.Text("Unit Name", panel.transform, ""));
        SceneKit.Set(panel, "healthText", SceneKit.Text("Unit HP", panel.transform, ""));
        SceneKit.Set(panel, "buttonPosition", SceneKit.Ui("Button Spot", panel.transform).transform);
        SceneKit.Set(panel, "selectUnitButtonPrefab", SelectButtonPrefab);
        return panel.gameObject;
    });

    public static readonly GameObject PlanningPopupPrefab = Engine.Asset(() => SceneKit.Text("Planning Phase", null, "Planning Phase").gameObject);

    public static readonly GameObject ExecutionPopupPrefab = Engine.Asset(() => SceneKit.Text("Execution Phase", null, "Execution Phase").gameObject);

    public static readonly GameObject StatusIconPrefab = Engine.Asset(() => SceneKit.Ui("Status Icon", null, typeof(Image), typeof(StatusEffectIcon)));

    /// <summary>
    /// Prefixes the FMOD event path: Sound("Hub/Realm Pull") gives event:/Hub/Realm Pull.
    /// </summary>
    public static EventReference Sound(string path)
    {
        return new EventReference { Path = "event:/" + path };
    }

    /// <summary>
    /// The description repeats the name, and the sprite is a blank one of that name.
    /// </summary>
    private static StatusEffectData Effect<T>(string name, bool isStatic, bool isNegative) where T : StatusEffectData
    {
        return SceneKit.Asset<T>(name, ("EffectName", name), ("EffectDescription", name), ("IsStaticEfffect", isStatic), ("IsNegative", isNegative),
            ("EffectSprite", new Sprite { name = name }));
    }

    /// <summary>
    /// Every ability gets type FrontAttack, its name as AbilityID, ImpactTime 0.3,
    /// TotalAnimationTime 0.6 and scaling from 1 to 1. Only potency, cooldown, combo and the extra
    /// pairs vary.
    /// </summary>
    private static Ability Ability<T>(string name, string description, int cooldown, float potency, Ability combo, params (string, object)[] more) where T : Ability
    {
        T ability = SceneKit.Asset<T>(name, ("AbilityName", name), ("AbilityDescription", description), ("Type", AbilityType.FrontAttack),
            ("Cooldown", cooldown), ("AbilityID", name), ("ImpactTime", 0.3f), ("TotalAnimationTime", 0.6f),
            ("AbilityBasePotency", potency), ("AbilityScalingMin", 1f), ("AbilityScalingMax", 1f), ("ComboAbility", combo));
        // Extra pairs are set in the order given, after the common members.
        foreach ((string member, object value) in more)
            SceneKit.Set(ability, member, value);
        return ability;
    }

    /// <summary>
    /// Each unit gets its own list copy of the abilities array, plus a blank sprite and animator
    /// controller under its name.
    /// </summary>
    private static Unit Unit(string name, string subtype, SpecializationType specialization, float health, float attack, float speed,
        float defense, float reduction, params Ability[] abilities)
    {
        return SceneKit.Asset<Unit>(name, ("unitName", name), ("unitDescription", subtype + " " + specialization), ("subtype", subtype),
            ("maxHealth", health), ("attack", attack), ("speed", speed), ("defense", defense), ("reduction", reduction),
            ("specializationType", specialization), ("abilities", new List<Ability>(abilities)),
            ("sprite", new Sprite { name = name }), ("animatorController", new RuntimeAnimatorController { name = name }));
    }

    /// <summary>
    /// currentHealth starts equal to maxHealth, and every enemy is fixed to SingleTarget whatever
    /// its abilities.
    /// </summary>
    private static Enemy Enemy(string name, float health, float attack, float speed, LootTable loot, params Ability[] abilities)
    {
        return SceneKit.Asset<Enemy>(name, ("enemyName", name), ("enemyDescription", name), ("maxHealth", health), ("currentHealth", health),
            ("attack", attack), ("speed", speed), ("abilities", new List<Ability>(abilities)), ("specializationType", SpecializationType.SingleTarget),
            ("lootTable", loot), ("enemySprite", new Sprite { name = name }), ("animatorController", new RuntimeAnimatorController { name = name }));
    }

    /// <summary>
    /// Each table holds one drop: the resource, an amount from min to max, and the chance as given.
    /// </summary>
    private static LootTable Loot(Resource resource, int min, int max, float chance)
    {
        return SceneKit.Asset<LootTable>(resource.name + " Loot", ("possibleDrops", new List<LootTable.DropItem>
        {
            new LootTable.DropItem { resource = resource, minAmount = min, maxAmount = max, dropChance = chance }
        }));
    }

    private static EnemyGroup Group(string name, int weight, params Enemy[] enemies)
    {
        return SceneKit.Asset<EnemyGroup>(name, ("weight", weight), ("enemies", new List<Enemy>(enemies)));
    }
}
