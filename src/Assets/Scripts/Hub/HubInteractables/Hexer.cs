/*
 * Gives the Hexer building its voiced dialogue, typed through the TextController under its
 * overlay. After entry it laughs and types a greeting. It also answers the unit-summoned UI event
 * and the summoner's full-capacity event with their own lines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Hexer : HubInteractable
{
    private TextController textController;

    private void Awake()
    {
        textController = overlay.GetComponentInChildren<TextController>();
    }

    private void Start()
    {
        HubUIEvents.Instance.OnUnitSummoned += BeginSummoning;

        // Removing before adding keeps this handler subscribed at most once on that summoner.
        FindAnyObjectByType<RealmSummoner>().OnFullCapacity -= BeginFullCapacity;
        FindAnyObjectByType<RealmSummoner>().OnFullCapacity += BeginFullCapacity;
    }

    protected override void Entering()
    {
        HubEventHub.Instance.EnterBuilding(transform);
    }

    protected override void Entered()
    {
        HubAudioEvents.Instance.PlayCharacterSound("Hexer", "Laugh");
        textController.BeginTyping("Welcome... Let's begin shall we?");
    }

    private void BeginSummoning(Unit unit)
    {
        StartCoroutine(SummonUnit(unit));
    }

    private IEnumerator SummonUnit(Unit unit)
    {
        HubAudioEvents.Instance.PlayCharacterSound("Hexer", "Surprised");
        textController.BeginTyping("Oh how exciting... Let's see the new arrival...");

        // The reveal line comes three seconds after the build-up line.
        yield return new WaitForSeconds(3f);

        HubAudioEvents.Instance.PlayCharacterSound("Hexer", "Laugh");
        textController.BeginTyping("Looks like the " + unit.GetName() + " will be tagging along in your endevours...");
    }

    private void BeginFullCapacity()
    {
        StartCoroutine(FullCapacity());
    }

    private IEnumerator FullCapacity()
    {
        HubAudioEvents.Instance.PlayCharacterSound("Hexer", "Upset");
        textController.BeginTyping("Looks like you're out of available chains... You'll need to free up space for a new unit.");
        // The two-second wait ends the coroutine with nothing after it.
        yield return new WaitForSeconds(2f);
    }
}
