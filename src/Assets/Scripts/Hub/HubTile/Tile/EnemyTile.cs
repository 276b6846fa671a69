/*
 * Interacting with an enemy tile passes the tile's enemy list to BatEventHub's EnemyTileEntered
 * coroutine. The coroutine is started on BatEventHub because a Tile is not a MonoBehaviour.
 */
using System;
public class EnemyTile : Tile
{
    public EnemyGroup TileEnemies { get; private set; }

    public EnemyTile(Tuple<int,int> position, EnemyGroup enemies) : base(position)
    {
        TileEnemies = enemies;
    }

    public override void Interact()
    {
        BatEventHub.Instance.StartCoroutine(BatEventHub.Instance.EnemyTileEntered(TileEnemies.enemies));
    }

}
