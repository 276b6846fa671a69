using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no members; it adds nothing beyond a plain MonoBehaviour.
/// </summary>
public class UnitPulledScreen : MonoBehaviour
{
}
