/*
 * Builds a 4-row by 5-column expedition map keyed by (row, column) tuples and hands the finished
 * dictionary to ExplController.SetTiles. Tile (0,0) is always empty. Every other tile is rolled at
 * random, using the selected area's info to fill enemy tiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TileMapInitializer : MonoBehaviour
{
    private readonly int rows = 4;
    private readonly int columns = 5;
    ExpeditionAreaInfo areaInfo;

    public IEnumerator InitializeMap()
    {
        areaInfo = FindAnyObjectByType<ExpeditionDataCarrier>().SelectedAreaInfo;

        // Tuple keys compare by value, so a fresh Tuple.Create with the same row and column finds
        // the stored tile.
        Dictionary<Tuple<int, int>, Tile> tilesToReturn = new Dictionary<Tuple<int, int>, Tile>();


        for (int colIter = 0; colIter < columns; colIter++)
        {
            for (int rowIter = 0; rowIter < rows; rowIter++)
            {
                if (colIter == 0 && rowIter == 0)
                {
                    Tile emptyTile = new EmptyTile(Tuple.Create(rowIter, colIter));
                    tilesToReturn.Add(emptyTile.Position, emptyTile);
                }
                else
                {
                    Tile tile = GenerateRandomTile(Tuple.Create(rowIter, colIter));
                    tilesToReturn.Add(tile.Position, tile);
                }
                // One frame passes per tile, so the map takes 20 frames to build.
                yield return null;
            }
        }
        ExplController.Instance.SetTiles(tilesToReturn);
    }

    /// <summary>
    /// Generates a random tile for the tile map. A tile can be assigned empty or enemy.
    /// </summary>
    Tile GenerateRandomTile(Tuple<int, int> position)
    {
        int randNum = UnityEngine.Random.Range(0, 100);

        // Range(0, 100) on ints yields 0 to 99. Rolls 0 to 20 give empty, rolls 21 to 35 give an
        // enemy tile (15 of 100), and the rest fall through to empty.
        if (randNum <= 20)
        {
            return new EmptyTile(position);
        }
        if (randNum <= 35)
        {
            return new EnemyTile(position, areaInfo.GenerateEnemies());
        }
        return new EmptyTile(position);
    }
}
