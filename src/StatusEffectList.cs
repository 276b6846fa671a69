/*
 * Shows one icon per active status effect on a combatant. Icons are created and destroyed as the
 * combatant's status effect events fire, and all icons are cleared on death or at the end of the
 * battle.
 */
using System.Collections.Generic;
using UnityEngine;

public class StatusEffectList : MonoBehaviour
{
    [SerializeField] private Transform parentTransform;
    [SerializeField] private GameObject statusIconPrefab;
    
    /// <summary>
    /// Maps each effect to its icon, so removing an effect destroys exactly its own icon.
    /// </summary>
    private Dictionary<StatusEffect, GameObject> statusEffects = new Dictionary<StatusEffect, GameObject>();

    public void Initialize(Combatant combatant)
    {

        gameObject.SetActive(true);
        // Removing before adding keeps repeated Initialize calls for the same combatant from
        // registering the handlers twice.
        combatant.StatusEffects.OnEffectApplied -= AddStatusEffect;
        combatant.StatusEffects.OnEffectApplied += AddStatusEffect;
        combatant.StatusEffects.OnEffectRemoved -= RemoveStatusEffect;
        combatant.StatusEffects.OnEffectRemoved += RemoveStatusEffect;

        combatant.OnDeath += DisableBar;
        combatant.OnBattleConcluded += ClearEffects;
    }

    private void AddStatusEffect(StatusEffect effect)
    {
        GameObject newIconObject = Instantiate(statusIconPrefab, parentTransform);
        StatusEffectIcon icon = newIconObject.GetComponent<StatusEffectIcon>();
        icon.PopulateInfo(effect);
        // Dictionary.Add throws if the same effect instance is already listed.
        statusEffects.Add(effect, newIconObject); 
    }

    private void RemoveStatusEffect(StatusEffect effect)
    {
        if (statusEffects.TryGetValue(effect, out GameObject icon))
        {
            Destroy(icon);
            statusEffects.Remove(effect);
        }
    }

    private void ClearEffects()
    {
        // Iterates over a copy of the keys because RemoveStatusEffect changes the dictionary
        // during the loop.
        foreach (var effect in new List<StatusEffect>(statusEffects.Keys))
        {
            RemoveStatusEffect(effect);
        }
    }

    /// <summary>
    /// The int parameter matches the death event signature; the icons are cleared and the list is
    /// hidden.
    /// </summary>
    public void DisableBar(int ignore = 0)
    {
        foreach (var key in new List<StatusEffect>(statusEffects.Keys))
        {
            RemoveStatusEffect(key);
        }

        gameObject.SetActive(false);
    }
}
