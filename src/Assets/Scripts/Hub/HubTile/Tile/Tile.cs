/*
 * Plain, non-Unity base for map tiles that stores a fixed grid position as an integer pair and
 * leaves interaction to subclasses.
 */
using System;
using UnityEngine;

public abstract class Tile
{
    public Tuple<int, int> Position { get; private set; }

    public Tile(Tuple<int, int> tilePos)
    {
        this.Position = tilePos;
    }

    public abstract void Interact();
}
