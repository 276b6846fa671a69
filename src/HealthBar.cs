/*
 * Shows a combatant's health as a slider fraction, updated on each damage event. It unsubscribes
 * and hides itself on death or when reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    private Combatant combatant;
    private float maxHealth;
    private float currentHealth;
    private Slider slider;

    public void Initialize(Combatant combatant)
    {
        this.gameObject.SetActive(true);
        this.combatant = combatant;
        slider = this.GetComponent<Slider>();
        combatant.OnDamageTaken += UpdateBar;
        combatant.OnDeath += DisableBar;
        // Without stats, maxHealth stays unset and no initial value is drawn.
        if (combatant.Stats != null)
        {
            maxHealth = combatant.Stats.MaxHealth;
            UpdateBar(0);
        }
    }

    /// <summary>
    /// The int parameter matches the combatant's death event signature and is ignored.
    /// </summary>
    public void DisableBar(int ignore = 0)
    {
        maxHealth = 0;
        currentHealth = 0;
        if (combatant != null)
        {
            combatant.OnDamageTaken -= UpdateBar;
            combatant.OnDeath -= DisableBar;
        }

        gameObject.SetActive(false);
    }

    private void UpdateBar(float ignore)
    {
        currentHealth = combatant.Stats.CurrentHealth;
        // Fill is current over max, clamped to 0–1; for example 30 of 120 health gives 0.25.
        slider.value = Mathf.Clamp(currentHealth / maxHealth, 0f, 1f);
    }
}
