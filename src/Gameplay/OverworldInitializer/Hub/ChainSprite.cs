/// <summary>
/// Chain sprite states, matching HubChainSprites' locked and available sprites.
/// </summary>
public enum ChainSprite
{
    Locked,
    Available
}
