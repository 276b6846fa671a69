/*
 * Plain data messages, each describing one step of an ability. The base class is empty, and each
 * subclass only stores the combatants, ability or timing that step needs, in read-only properties
 * set by its constructor. Abilities yield these from GetAbilityActions, and the code consuming the
 * sequence decides what each one does.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class BattleAction
{

}

public class WaitAction : BattleAction
{
    /// <summary>
    /// The abilities here pass 0.25, 0.5 or 1.5.
    /// </summary>
    public float Duration { get; }
    public WaitAction(float duration)
    {
        Duration = duration;
    }
}

public class ReturnToIdleAction : BattleAction
{
    public Combatant Combatant { get; }

    public ReturnToIdleAction(Combatant combatant)
    {
        this.Combatant = combatant;
    }
}

public class MoveAction : BattleAction
{
    public Combatant Caster { get; }
    public Combatant Target { get; }
    /// <summary>
    /// Stored as given; the abilities here pass 1 or 0.6.
    /// </summary>
    public float Speed { get; }

    public MoveAction(Combatant caster, Combatant target, float speed)
    {
        Caster = caster;
        Target = target;
        Speed = speed;
    }
}

public class MoveBackToBasePositionAction : BattleAction
{
    public Combatant Target { get; }

    public MoveBackToBasePositionAction(Combatant target)
    {
        Target = target;
    }
}

public class SelfAction : BattleAction
{
    public Combatant Caster { get; }
    public Ability Ability { get; }

    public SelfAction(Combatant caster, Ability ability)
    {
        Caster = caster;
        Ability = ability;
    }
}

public class SupportAction : BattleAction
{
    public Combatant Caster { get; }
    public Combatant Target { get; }
    public Ability Ability { get; }

    public SupportAction(Combatant caster, Combatant target, Ability ability)
    {
        Caster = caster;
        Target = target;
        Ability = ability;
    }
}

public class DamageAction: BattleAction
{
    public Combatant Caster { get; }
    public Combatant Target { get; }
    public Ability Ability { get; }

    public DamageAction(Combatant caster, Combatant target, Ability ability)
    {
        Caster = caster;
        Target = target;
        Ability = ability;
    }
}

public class AOEDamageAction: BattleAction
{
    public Combatant Caster { get; }
    /// <summary>
    /// Keeps the caller's list reference rather than a copy, so later changes to that list show
    /// through Targets.
    /// </summary>
    public List<Combatant> Targets { get; }
    public Ability Ability { get; }

    public AOEDamageAction(Combatant caster, List<Combatant> targets, Ability ability)
    {
        Caster = caster;
        Targets = targets;
        Ability = ability;
    }
}
