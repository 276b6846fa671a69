/*
 * Shows a Chain's sprite on the Image of the same GameObject by listening to that Chain's
 * OnChainSpriteUpdated, so both components must be present.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChainImageHandler : MonoBehaviour
{
    private Image chainImage;
    private Vector2 size = new Vector2(1.3f, 1.3f);

    void Awake()
    {
        chainImage = GetComponent<Image>();
    }
    
    void Start()
    {
        GetComponent<Chain>().OnChainSpriteUpdated += UpdateCurrentSprite;
    }
    
    public void UpdateCurrentSprite(Sprite newSprite)
    {
        chainImage.sprite = newSprite;
    }
}
