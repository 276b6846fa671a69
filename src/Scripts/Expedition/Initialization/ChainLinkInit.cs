/*
 * Registers three chain link pairings with the scene's ChainLinkSystem, each tying two
 * specialization types to an effect from ChainLinkEffects, then yields one frame. A
 * ChainLinkSystem must exist in the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChainLinkInit : MonoBehaviour
{
    ChainLinkSystem chainLinkSystem;

    public IEnumerator Initialize()
    {
        chainLinkSystem = FindAnyObjectByType<ChainLinkSystem>();

        chainLinkSystem.RegisterChainLink(SpecializationType.AOE, SpecializationType.SingleTarget, ChainLinkEffects.AOExSingle);
        chainLinkSystem.RegisterChainLink(SpecializationType.SingleTarget, SpecializationType.Tank, ChainLinkEffects.SinglexTank);
        chainLinkSystem.RegisterChainLink(SpecializationType.AOE, SpecializationType.Tank, ChainLinkEffects.AOExTank);

        yield return null;
    }
}
