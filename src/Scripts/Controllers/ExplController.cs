/*
 * Singleton that tracks the explorer's grid position over a dictionary of tiles keyed by (x, y)
 * pairs. Initialize subscribes LoadNewTilePosition to the tile-changed and initialization-complete
 * events, so the current tile's Interact runs after each move and once setup finishes. SetTiles
 * must supply a dictionary holding the current position before either event fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExplController : MonoBehaviour
{
    private static ExplController _instance;
    public static ExplController Instance => _instance;
    
    private void Awake()
    {
        // A second instance destroys its own GameObject, so the first stays as Instance.
        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
            return;
        }
        _instance = this;
    }
    
    public Dictionary<Tuple<int, int>, Tile> tiles;
    public Tuple<int, int> currentTilePosition;

    public IEnumerator Initialize()
    {
        currentTilePosition = new Tuple<int, int>(0, 0);
        ExpDataEvents.Instance.OnTileChanged += LoadNewTilePosition;
        ExpEventHub.Instance.OnInitializationComplete += LoadNewTilePosition;
        
        yield return null;
    }
    
    public void SetTiles(Dictionary<Tuple<int, int>, Tile> tiles)
    {
        this.tiles = tiles;
    }

    public void LoadNewTilePosition()
    {
        tiles[currentTilePosition].Interact();
    }

    public void MoveToTile(Tile tile)
    {
        currentTilePosition = tile.Position;
        ExpEventHub.Instance.TileChanged();
    }

    // the updated positions if you were to move
    public Dictionary<Tile, int> GetAdjacentTiles()
    {
        // Tuple keys compare by value, so these fresh pairs match the stored keys; the values are
        // direction indices: 0 for +Item2, 1 for +Item1, 2 for -Item2, 3 for -Item1. From (0,0),
        // (0,1) maps to 0.
        Dictionary<Tuple<int, int>, int> adjacentTiles = new Dictionary<Tuple<int, int>, int>()
        {
            { new Tuple<int, int>(currentTilePosition.Item1, currentTilePosition.Item2 + 1),0 },
            { new Tuple<int, int>(currentTilePosition.Item1 + 1, currentTilePosition.Item2),1 },
            { new Tuple<int, int>(currentTilePosition.Item1, currentTilePosition.Item2 - 1),2 },
            { new Tuple<int, int>(currentTilePosition.Item1 - 1, currentTilePosition.Item2),3 }
        };

        Dictionary<Tile, int> validTiles = new Dictionary<Tile, int>();
        foreach(KeyValuePair<Tuple<int, int>, int> entry in adjacentTiles)
        {
            Tuple<int, int> tilePosition = entry.Key;
            int direction = entry.Value;
            // Positions with no tile are skipped, so the result can hold fewer than four entries.
            if (tiles.ContainsKey(tilePosition))
            {
                validTiles.Add(tiles[tilePosition], direction);
            }
        }

        return validTiles;
    }

    public void ChangeTile()
    {
        tiles[currentTilePosition] = new EmptyTile(currentTilePosition);
    }
}
