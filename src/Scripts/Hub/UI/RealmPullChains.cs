/*
 * Plays the summon animation when HubUIEvents reports a summoned unit. Each chain slides down
 * along its own up axis and then eases back partway. Meanwhile a new image of the unit fades in
 * and grows once the chains finish descending. Chain positions recorded at Start are restored
 * before every pull and on disable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RealmPullChains : MonoBehaviour
{
    [SerializeField] private List<GameObject> chains = new List<GameObject>();
    [SerializeField] private List<Vector2> startingPositions = new List<Vector2>();

    [SerializeField] private GameObject pulledPrefab;
    [SerializeField] private Transform pulledParent;
    private GameObject currentlyPulled;
    
    
    void Start()
    {
        HubUIEvents.Instance.OnUnitSummoned += PullUnit;
        // Inspector values are discarded and the list is rebuilt from the chains. ResetPosition
        // indexes it by chain index, so every chain needs a RectTransform for the two lists to
        // line up.
        startingPositions.Clear();
        foreach (GameObject chain in chains)
        {
            RectTransform rectTransform = chain.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                startingPositions.Add(rectTransform.anchoredPosition);
            }
        }
    }

    void OnDisable()
    {
        ResetPosition();
        if (currentlyPulled != null)
        {
            Destroy(currentlyPulled);
        }
    }

    public void PullUnit(Unit unit)
    {
        Destroy(currentlyPulled);
        ResetPosition();
        foreach (GameObject chain in chains)
        {
            AnimateChain(chain);
        }
        // This cancels a CreateUnit still waiting from an earlier pull, so that pull's delayed
        // fade and scale never run on its destroyed image.
        StopAllCoroutines();
        StartCoroutine(CreateUnit(unit));
    }

    void AnimateChain(GameObject chain)
    {
        var chainTransform = chain.transform;
        Vector3 targetPosition = chainTransform.localPosition - chainTransform.up * 525;
        LeanTween.moveLocal(chain, targetPosition, 1.75f).setEaseOutQuad().setOnComplete(() =>
        {
            // localPosition is read when the first tween ends, so the chain rises 100 from its
            // lowered spot. For a chain whose up is world up, starting at y 0, it goes to -525 and
            // then to -425.
            LeanTween.moveLocal(chain, chainTransform.localPosition + chainTransform.up * 100, 1f).setEaseOutSine();
        });
    }

    IEnumerator CreateUnit(Unit unit)
    {
        currentlyPulled = Instantiate(pulledPrefab, pulledParent);
        Image unitImage = currentlyPulled.GetComponent<Image>();
        unitImage.sprite = unit.GetSprite();
        unitImage.color = new Color(1f, 1f, 1f, 0f);

        currentlyPulled.transform.localScale = Vector3.zero;
        
        // The 1.75 s wait matches the chain descent, so the unit appears as the chains stop.
        yield return new WaitForSeconds(1.75f);

        LeanTween.value(unitImage.gameObject, 0, 1, 1.5f).setOnUpdate((float alpha) =>
        {
            Color c = unitImage.color;
            c.a = alpha;
            unitImage.color = c;
        });
        
        LeanTween.scale(currentlyPulled, new Vector3(3f, 3f, 1f), 1f).setEaseOutQuad();
    }

    private void ResetPosition()
    {
        for (int i = 0; i < chains.Count; i++)
        {
            RectTransform rectTransform = chains[i].GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                rectTransform.anchoredPosition = startingPositions[i];
            }
        }
    }
}
