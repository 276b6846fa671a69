/*
 * Shows direction arrows for moving between exploration tiles, plus a return-to-camp button hidden
 * during battle. Arrows are filled in on the ready-to-move event and cleared on tile change.
 * ReturnToHub writes expedition combatants back into their snapshots, removes the combatants,
 * clears the expedition list and loads scene 0.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ExplorationUI : MonoBehaviour
{
    /// <summary>
    /// Indexed by the direction numbers from GetAdjacentTiles, so it needs four entries in 0 to 3
    /// order.
    /// </summary>
    [SerializeField]
    private List<GameObject> arrowGameObjects = new List<GameObject>();

    [SerializeField] private GameObject returnToCampButton;
    // Start is called before the first frame update
    void Start()
    {
        ExpUIEvents.Instance.OnTileChanged += HideMoveArrows;
        ExpEventHub.Instance.OnReadyToMove += DisplayMoveArrows;
        BatDataEvents.Instance.OnBattleStarted += HideReturnToCampButton;
        BatDataEvents.Instance.OnBattleEnded += ShowReturnToCampButton;
    }
    
    public void HideMoveArrows()
    {
        foreach(GameObject arrow in arrowGameObjects)
        {
            arrow.SetActive(false);
            // DisplayMoveArrows adds a fresh listener each time, so without this a single click
            // would run every earlier move.
            arrow.GetComponent<Button>().onClick.RemoveAllListeners();
        }
    }
    
    public void DisplayMoveArrows()
    {
        foreach(KeyValuePair<Tile, int> entry in ExplController.Instance.GetAdjacentTiles())
        {
            Tile adjacentTile = entry.Key;
            int direction = entry.Value;
            arrowGameObjects[direction].SetActive(true);
            // adjacentTile is declared inside the loop, so each arrow's listener keeps its own
            // tile.
            arrowGameObjects[direction].GetComponent<Button>().onClick.AddListener(() =>
            {
                ExplController.Instance.MoveToTile(adjacentTile);
            });
        }
    }

    private void HideReturnToCampButton()
    {
        returnToCampButton.SetActive(false);
    }
    
    private void ShowReturnToCampButton()
    {
        returnToCampButton.SetActive(true);
    }
    
    public void ReturnToHub()
    {
        foreach (int unitID in SnapshotManager.Instance.GetUnitExpeditionIDs())
        {
            UnitDataSnapshot snapshot = SnapshotManager.Instance.GetSnapshot(unitID);
            Combatant combatant = ExpUnitManager.Instance.GetUnitCombatants()[unitID];
            // A null combatant leaves that unit's snapshot unchanged.
            if (combatant != null)
            {
                
                snapshot.UpdateState(combatant);
                snapshot.UpdateSelectedForExp(false);
            }
        }

        // This must run before the ID list is cleared, since REMOVELATERON reads that list to find
        // the combatants to remove.
        REMOVELATERON();
        SnapshotManager.Instance.GetUnitExpeditionIDs().Clear();
        MySceneManager.Instance.LoadScene(0);
    }

    private void REMOVELATERON()
    {
        List<int> expID = SnapshotManager.Instance.GetUnitExpeditionIDs();
        List<Combatant> spawnedCombatants = new List<Combatant>();
        foreach (int id in expID)
        {
            if (ExpUnitManager.Instance.GetUnitCombatants().TryGetValue(id, out Combatant combatant))
            {
                spawnedCombatants.Add(combatant);
            }
        }
        foreach (Combatant combatant in spawnedCombatants)
        {
            BatEventHub.Instance.RemoveCombatant(combatant);
        }
    }
}
