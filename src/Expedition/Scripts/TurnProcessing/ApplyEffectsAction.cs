/// <summary>
/// Battle action recording a caster, a target and the ability whose effects apply; it holds these
/// three values and has no behavior.
/// </summary>
public class ApplyEffectsAction : BattleAction
{
    public Combatant Caster { get; private set; }
    public Combatant Target { get; private set; }
    public Ability Ability { get; private set; }

    public ApplyEffectsAction(Combatant caster, Combatant target, Ability ability)
    {
        Caster = caster;
        Target = target;
        Ability = ability;
    }
}
