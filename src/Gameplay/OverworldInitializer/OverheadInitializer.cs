/*
 * Runs overworld startup as a coroutine on Start, choosing save or new-game initialization by
 * whether GameManager holds the "IsSave" state.
 */
using System.Collections;
using UnityEngine;

public class OverheadInitializer : MonoBehaviour
{
	private SnapManInit snapManInit;
	private void Awake()
	{
		snapManInit = GetComponent<SnapManInit>();
	}

    private IEnumerator Start()
    {
		if (GameManager.Instance.HasState("IsSave"))
		{
			yield return StartCoroutine(InitializeSave());
		}
		else
		{
			yield return StartCoroutine(InitializeNew());
		}
	}

	private IEnumerator InitializeNew()
	{
		yield return null;
	}

	private IEnumerator InitializeSave()
	{
		yield return null;
	}
}
