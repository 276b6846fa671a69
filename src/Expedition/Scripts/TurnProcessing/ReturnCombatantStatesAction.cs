/// <summary>
/// Battle action that holds a caster and a target and has no behavior of its own.
/// </summary>
public class ReturnCombatantStatesAction : BattleAction
{
    public Combatant Caster { get; private set; }
    public Combatant Target { get; private set; }

    public ReturnCombatantStatesAction(Combatant caster, Combatant target)
    {
        Caster = caster;
        Target = target;
    }
}
