/*
 * Writes each warning that the hub UI events raise into one text label, replacing the last one.
 */
using TMPro;
using UnityEngine;

public class WarningDisplay : MonoBehaviour
{
    [SerializeField] private TMP_Text warningText;

    private void Start()
    {
        HubUIEvents.Instance.OnDisplayWarning += DisplayWarning;
    }

    private void DisplayWarning(string message)
    {
        warningText.text = message;
    }
}
