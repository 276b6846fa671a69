/// <summary>
/// Battle action that holds one ability and has no behavior of its own.
/// </summary>
public class FinishAbilityAnimationAction : BattleAction
{
    public Ability Ability { get; private set; }

    public FinishAbilityAnimationAction(Ability ability)
    {
        Ability = ability;
    }
}
