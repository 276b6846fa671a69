/*
 * Base enemy brain attached beside a Combatant. It gathers the player units this enemy is not
 * afraid of, picks a random target among them and asks the subclass for an ability. When the
 * combatant dies, the AI component removes itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class EnemyAI : MonoBehaviour
{
    protected Combatant self;

    protected abstract Ability ChooseAbility(List<Combatant> targets);

    private void Awake()
    {
        self = GetComponent<Combatant>();
    }

    private void Start()
    {
        self.OnDeath += EnemyDied;
    }

    List<Combatant> DeterminePossibleTargets()
    {
        // Copied so that removing feared units does not alter the manager's collection.
        List<Combatant> possibleTargets = new List<Combatant>(ExpUnitManager.Instance.GetUnitCombatants().Values);
        
        foreach (Combatant feared in self.StatusEffects.FearedOf)
        {
            possibleTargets.Remove(feared);
        }

        return possibleTargets;
    }

    public Tuple<Ability, Combatant> DetermineAction()
    {
        List<Combatant> targets = DeterminePossibleTargets();
        if (targets.Count == 0)
            return null;

        // Integer Random.Range excludes the upper bound, so choice is always a valid index. The
        // ability is chosen separately from this target.
        int choice = UnityEngine.Random.Range(0, targets.Count);

        Ability ability = ChooseAbility(targets);
        Combatant target = targets[choice];

        return new Tuple<Ability, Combatant>(ability, target);
    }

    public virtual IEnumerator NoAvailableTargets()
    {
        self.TakeDamage(100f, true, true);

        yield return new WaitForSeconds(1.5f);
    }

    void EnemyDied(int ignore)
    {
        Destroy(this);
    }
}
