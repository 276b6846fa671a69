/*
 * Picks the last ready ability in the list; with abilities A, B, C on cooldowns 0, 2, 0 it returns
 * C, and if none is at 0 it falls back to the first cooldown key.
 */
using System.Linq;
using System.Collections.Generic;

public class GruntAI : EnemyAI
{
    protected override Ability ChooseAbility(List<Combatant> targets)
    {
        foreach (var ability in self.AbilityRuntimeData.AllAbilities.AsEnumerable().Reverse())
        {
            if(self.AbilityRuntimeData.AbilityCooldowns[ability] == 0)
            {
                return ability;
            }
        }

        return self.AbilityRuntimeData.AbilityCooldowns.Keys.First();
    }

}
