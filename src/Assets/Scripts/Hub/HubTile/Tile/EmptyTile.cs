/*
 * Interacting with an empty tile only raises the expedition hub's ReadyToMove.
 */
using System;

public class EmptyTile : Tile
{
    public EmptyTile(Tuple<int,int> position) : base(position){ }

    public override void Interact()
    {
        ExpEventHub.Instance.ReadyToMove();
    }
}
