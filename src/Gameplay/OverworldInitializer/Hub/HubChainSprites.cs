/*
 * Maps each ChainSprite value to its inspector-assigned sprite; Initialize must run before
 * GetSprite, since the map is null until then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HubChainSprites : MonoBehaviour
{
    Dictionary<ChainSprite, Sprite> chainSpriteMap;
    [SerializeField] Sprite lockedSprite;
    [SerializeField] Sprite availableSprite;

	public IEnumerator Initialize()
	{
        chainSpriteMap = new Dictionary<ChainSprite, Sprite>()
        {
            {ChainSprite.Locked, lockedSprite },
            {ChainSprite.Available, availableSprite }
        };
        yield return null;
	}

    public Sprite GetSprite(ChainSprite sprite)
    {
        // A value without a sprite in the map returns null rather than throwing.
        if (!chainSpriteMap.ContainsKey(sprite))
        {
            return null;
        }
        return chainSpriteMap[sprite];
    }
}
