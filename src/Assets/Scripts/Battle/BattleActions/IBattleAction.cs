/// <summary>
/// An action that a combatant can queue for its turn in the BattleController: an Ability or a ChainLink.
/// </summary>
public interface IBattleAction
{
}
