/*
 * Fixed-number team attacks. AOExSingle hits the chosen enemy for 500 and every other active enemy
 * for 350. SinglexTank shields both linked units for 400 each and hits the chosen enemy for 250.
 * AOExTank gives every unit combatant a 350 shield.
 */
using UnityEngine;

public class ChainLinkEffects
{
    public static void AOExSingle(Combatant unit1, Combatant unit2, Combatant enemySelected)
    {
        int enemySelectedDamage = 500;
        int otherEnemiesDamage = 350;

        enemySelected.TakeDamage(enemySelectedDamage, false, false);

        foreach (Combatant combatant in BatEnemyManager.Instance.GetActiveCombatants())
        {
            // Skips the chosen enemy so it takes only the 500 hit.
            if (combatant != enemySelected)
                combatant.TakeDamage(otherEnemiesDamage, false, false);
        }

    }

    public static void SinglexTank(Combatant unit1, Combatant unit2, Combatant enemySelected)
    {
        int unitShieldAmount = 400;
        int enemyDamage = 250;

        unit1.Stats.AddShield(unitShieldAmount);
        unit2.Stats.AddShield(unitShieldAmount);

        enemySelected.TakeDamage(enemyDamage, false, false);

    }

    public static void AOExTank(Combatant unit1, Combatant unit2, Combatant enemySelected)
    {
        int shieldAmount = 350;

        foreach (Combatant fellowUnits in ExpUnitManager.Instance.GetUnitCombatants().Values)
        {
            fellowUnits.Stats.AddShield(shieldAmount);
        }

    }
}
