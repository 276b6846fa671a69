/*
 * Shows one ability button per ability of the combatant whose action is being chosen. Each button
 * routes its click to BatEventHub with that ability. It hides all buttons once an enemy target is
 * chosen or the battle ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BatUIActions : MonoBehaviour
{
    /// <summary>
    /// Must hold at least as many buttons as any combatant has abilities, since button i is paired
    /// with ability i.
    /// </summary>
    [SerializeField] private List<Button> abilitiesButtons = new List<Button>();
    [SerializeField] private Button chainLinkButton;

    private Combatant combatant;

    private void Start()
    {
        BatUIEvents.Instance.OnReadyForAction += DisplayButtons;
        BatUIEvents.Instance.OnEnemySelected += HideAbilties;
        BatDataEvents.Instance.OnBattleEnded += HideAbilties;
    }

    private void DisplayButtons(Combatant combatant)
    {
        int index = 0;
        foreach(var ability in combatant.AbilityRuntimeData.AllAbilities)
        {
            // A per-iteration copy, so each click handler keeps its own index; capturing index
            // itself would make every handler see the final count.
            int indexCop = index;
            abilitiesButtons[indexCop].gameObject.SetActive(true);
            // Clears handlers left from a previous combatant, since buttons are reused between
            // turns.
            abilitiesButtons[indexCop].onClick.RemoveAllListeners();
            abilitiesButtons[indexCop].gameObject.GetComponentInChildren<AbilityInfo>().UpdateAbility(ability);

            // Only abilities with a cooldown of 0 are clickable; the others are shown but
            // disabled.
            if (combatant.AbilityRuntimeData.AbilityCooldowns[ability] == 0)
            {
                abilitiesButtons[indexCop].interactable = true;
                abilitiesButtons[indexCop].onClick.AddListener(() => UpdateAbilitySelected(indexCop));
                abilitiesButtons[indexCop].onClick.AddListener(() => UpdateAbilitySelected(indexCop));

            }
            else
            {
                abilitiesButtons[indexCop].interactable = false;
            }
            index++;
        }
        chainLinkButton.gameObject.SetActive(true);

        // Kept so that a button index can be mapped back to this combatant's ability list when
        // clicked.
        this.combatant = combatant;
    }

    /// <summary>
    /// Overload matching the bool-typed OnEnemySelected event; the flag is ignored.
    /// </summary>
    private void HideAbilties(bool state)
    {
        foreach (var button in abilitiesButtons)
        {
            button.gameObject.SetActive(false);
        }
        chainLinkButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Parameterless overload subscribed to the battle-ended event.
    /// </summary>
    private void HideAbilties()
    {
        foreach (var button in abilitiesButtons)
        {
            button.gameObject.SetActive(false);
        }
        chainLinkButton.gameObject.SetActive(false);
    }

    private void UpdateAbilitySelected(int buttonIndex)
    {
        // The index is the one captured in DisplayButtons, so it points into the same AllAbilities
        // order the buttons were filled from.
        Ability selectedAbility = combatant.AbilityRuntimeData.AllAbilities[buttonIndex];
        BatEventHub.Instance.AbilitySelected(selectedAbility);
    }
}
