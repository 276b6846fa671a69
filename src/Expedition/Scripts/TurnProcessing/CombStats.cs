/// <summary>
/// Mutable combat numbers for one combatant, where damage passes through a shield, then flat
/// defense, then percentage reduction in that order; the shield always starts at 0.
/// </summary>
public class CombStats
{
    public float MaxHealth { get; private set; }
    public float CurrentHealth { get; private set; }
    public float Attack { get; private set; }
    public float Speed { get; private set; }
    public float Defense { get; private set; }
    public float DamageReduction { get; private set; }
    public float Shield { get; private set; }

    public CombStats(float maxHealth, float currentHealth, float attack, float speed, float defense, float damageReduction)
    {
        MaxHealth = maxHealth;
        CurrentHealth = currentHealth;
        Attack = attack;
        Speed = speed;
        Defense = defense;
        DamageReduction = damageReduction;
        Shield = 0;
    }

    /// <summary>
    /// With shield 5, defense 3, reduction 0.25 and 20 damage, the shield absorbs 5 and empties,
    /// defense leaves 12 and reduction leaves 9. When the shield covers all the damage, the method
    /// returns early and skips defense and reduction; health may go below 0.
    /// </summary>
    public void TakeDamage(float damage, bool ignoreDefense, bool ignoreReduction)
    {
        if(this.Shield > 0)
        {
            if(this.Shield >= damage)
            { 
                this.Shield -= damage; 
                return;
            }
            else
            {
                damage -= this.Shield;
                this.Shield = 0;
            }
        }


        if (!ignoreDefense)
        {
            damage = System.Math.Max(damage - Defense, 0);
        }

        if (!ignoreReduction)
        {
            damage *= (1.0f - DamageReduction);
        }

        CurrentHealth -= damage;
    }

    /// <summary>
    /// The change is multiplicative and compounds: 0.2 scales attack by 1.2, two calls with 0.1
    /// give 1.21, and -1 makes it 0.
    /// </summary>
    public void ModifyAttack(float changeAmount)
    {
        Attack *= (1.0f + changeAmount);
    }

    public void ModifyDefense(float changeAmount)
    {
        Defense *= (1.0f + changeAmount);
    }

    public void AddShield(float shieldAmount)
    {
        Shield += shieldAmount;
    }
}
