using UnityEngine;
using UnityEngine.UI;

public class StatusEffectIcon : MonoBehaviour
{
    private StatusEffect statusEffect;
    private Image image;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void PopulateInfo(StatusEffect effect)
    {
        // The Image is fetched here rather than in Start, because this runs right after
        // Instantiate, before Start.
        image = GetComponent<Image>();
        statusEffect = effect;
        image.sprite = effect.statusEffectData.EffectSprite;
    }


}
