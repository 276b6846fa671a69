using UnityEngine;

/// <summary>
/// Asset describing an effect. Each subclass builds a fresh StatusEffect per application and
/// decides which arguments it keeps.
/// </summary>
public abstract class StatusEffectData : ScriptableObject
{
    [field:SerializeField] public string EffectName { get; private set; }
    [field: SerializeField] public string EffectDescription { get; private set; }

    // To differentiate Temporary effectsfrom Static ones (ex: Combos and Dumbfounded)
    [field: SerializeField] public bool IsStaticEfffect { get; private set; }

    // To determine if effect is something to remove or not (negative vs positive)
    [field: SerializeField] public bool IsNegative { get; private set; }

    [field: SerializeField] public Sprite EffectSprite { get; private set; }

    /// <summary>
    /// Fear ignores potency here, while the other subclasses pass it on.
    /// </summary>
    public abstract StatusEffect CreateStatusEffect(Combatant caster, Combatant target, int duration, float potency);
}
