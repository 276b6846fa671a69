/// <summary>
/// An IBattleAction implementation with no fields or behavior of its own.
/// </summary>
public class ChainLink : IBattleAction
{

}
