/*
 * Provides a save-initialization coroutine that yields a single frame.
 */
using System.Collections;
using UnityEngine;

public class SnapManInit : MonoBehaviour
{
	public IEnumerator InitializeSave()
	{
		yield return null;
	}
}
