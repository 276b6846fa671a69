/*
 * Fills one ability's info panel from an Ability: its name goes both to the panel title and to the
 * button label. Each of the three linked sub-abilities (pre-action, reaction, combo) has its own
 * region, hidden when that link is null and shown and filled otherwise.
 */
using TMPro;
using UnityEngine;

public class AbilityInfo : MonoBehaviour
{
    [SerializeField] private GameObject preActionRegion;
    [SerializeField] private GameObject reactionRegion;
    [SerializeField] private GameObject comboRegion;
    [SerializeField] private TMP_Text abilityName;
    [SerializeField] private TMP_Text abilityDescription;
    [SerializeField] private TMP_Text abilityPreActionName;
    [SerializeField] private TMP_Text abilityPreActionDescription;
    [SerializeField] private TMP_Text abilityReactionName;
    [SerializeField] private TMP_Text abilityReactionDescription;
    [SerializeField] private TMP_Text abilityComboName;
    [SerializeField] private TMP_Text abilityComboDescription;
    [SerializeField] private TMP_Text buttonText;

    public void UpdateAbility(Ability ability)
    {
        abilityName.text = ability.AbilityName;
        abilityDescription.text = ability.AbilityDescription;
        buttonText.text = ability.AbilityName;
        // A hidden region keeps whatever text it showed for an earlier ability; its text is only
        // rewritten when the region is shown again.
        if (ability.PreActionAbility == null)
            preActionRegion.SetActive(false);
        else
        {
            preActionRegion.SetActive(true);
            abilityPreActionName.text = ability.PreActionAbility.AbilityName;
            abilityPreActionDescription.text = ability.PreActionAbility.AbilityDescription;
        }

        if (ability.ReactionAbility == null)
            reactionRegion.SetActive(false);
        else
        {
            reactionRegion.SetActive(true);
            abilityReactionName.text = ability.ReactionAbility.AbilityName;
            abilityReactionDescription.text = ability.ReactionAbility.AbilityDescription;
        }
            

        if (ability.ComboAbility == null)
            comboRegion.SetActive(false);
        else
        {
            comboRegion.SetActive(true);
            abilityComboName.text = ability.ComboAbility.AbilityName;
            abilityComboDescription.text = ability.ComboAbility.AbilityDescription;
        }
            
    }

}
