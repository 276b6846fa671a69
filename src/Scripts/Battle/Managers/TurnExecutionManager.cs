/*
 * Runs an ability as a coroutine. ExecuteAbilitySequence asks the ability for its BattleAction
 * steps for one caster and target, then yields on each step in order, so a step finishes before
 * the next one starts. ExecuteBattleAction picks its behavior from the step's runtime type: waits,
 * moves, single-target or area damage, status effects, the rest of the animation, and a return to
 * idle. Pauses made with WaitForSeconds keep damage and effects in time with animations.
 * TickStatusEffects runs a combatant's dynamic effects before its static ones.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Class that handles the behavior for ability executions. Depending on the action type, the execution of these events will run differently.
/// An ability be executed depends on the ability's action list.
/// </summary>
public class TurnExecutionManager : MonoBehaviour
{
    private static TurnExecutionManager _instance;

    /// <summary>
    /// Property that gets the global instance of the <see cref="TurnExecutionManager"/> class.
    /// </summary>
    public static TurnExecutionManager Instance
    {
        get { return _instance; }
    }
    public void Awake()
    {
        // A second copy destroys its whole GameObject, so only the first instance stays reachable
        // through Instance.
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            _instance = this;
        }
    }
    /// <summary>
    /// Executes an ability by iterating through the various actions the ability has.
    /// </summary>
    /// <param name="caster"></param>
    /// <param name="target"></param>
    /// <param name="ability"></param>
    public IEnumerator ExecuteAbilitySequence(Combatant caster, Combatant target, Ability ability)
    {
        foreach (var action in ability.GetAbilityActions(caster, target))
        {
            // Yielding the nested IEnumerator makes Unity run the step to completion inside this
            // coroutine before the loop moves on.
            yield return ExecuteBattleAction(action);
        }
    }

    /// <summary>
    /// Executes battle action using various types.
    /// </summary>
    /// <param name="action"></param>
    public IEnumerator ExecuteBattleAction(BattleAction action)
    {
        // Any action type not matched below ends at once and does nothing.
        switch (action)
        {
            case WaitAction wait:
                yield return new WaitForSeconds(wait.Duration);
                yield break;

            case MoveAction move:
                move.Caster.MoveCombatant(move.Target, move.Speed);
                // Speed is passed to the move and is also used as the wait in seconds, so the
                // caster returns to idle only once the move has had that long.
                yield return new WaitForSeconds(move.Speed);
                move.Caster.ReturnToIdle();
                yield return new WaitForSeconds(0.5f);
                yield break;

            case MoveBackToBasePositionAction moveTarget:
                // The duration here is fixed at one second, whatever speed the action carries.
                moveTarget.Target.MoveCombatant(moveTarget.Target, 1f);
                yield return new WaitForSeconds(1f);
                moveTarget.Target.ReturnToIdle();
                yield break;

            case DamageAction damageAction:
                damageAction.Caster.UsedAbility(damageAction.Ability);
                // The roll is taken before the impact wait. Damage is base potency plus roll times
                // the caster's Attack. For example, base 10, roll 1.5 and Attack 20 give 40.
                float damageScalingRoll = UnityEngine.Random.Range(damageAction.Ability.AbilityScalingMin, damageAction.Ability.AbilityScalingMax);
                yield return new WaitForSeconds(damageAction.Ability.ImpactTime);
                damageAction.Target.TakeDamage(damageAction.Ability.AbilityBasePotency + (damageScalingRoll * damageAction.Caster.Stats.Attack), false, true);
                yield break;

            case AOEDamageAction aoeAction:
                aoeAction.Caster.UsedAbility(aoeAction.Ability);
                yield return new WaitForSeconds(aoeAction.Ability.ImpactTime);
                // Each target gets its own scaling roll, so targets of one area attack can take
                // different damage.
                foreach (Combatant target in aoeAction.Targets)
                {
                    float scalingRoll = UnityEngine.Random.Range(aoeAction.Ability.AbilityScalingMin, aoeAction.Ability.AbilityScalingMax);
                    target.TakeDamage(aoeAction.Ability.AbilityBasePotency + (scalingRoll * aoeAction.Caster.Stats.Attack), false, true);
                }
                yield break;

            case SupportAction:
                yield break;

            case ApplyEffectsAction apply:
                // Range(0, 101) on ints yields 0 to 100. The effect is skipped when the roll is
                // above EffectChance. With EffectChance 30, rolls 0 to 30 apply it, which is 31 of
                // the 101 values.
                if (UnityEngine.Random.Range(0, 101) > apply.Ability.EffectChance) // Chance to apply.
                {
                    yield break;
                }
                var effect = apply.Ability.StatusEffectData.CreateStatusEffect(
                    apply.Caster, apply.Target, apply.Ability.EffectDuration, apply.Ability.EffectPotency);

                // The list an effect goes into decides which iterator in TickStatusEffects runs
                // it.
                if (apply.Ability.StatusEffectData.IsStaticEfffect)
                {
                    apply.Target.StatusEffects.AddStaticEffect(effect);
                }
                else
                {
                    apply.Target.StatusEffects.AddDynamicEffect(effect);
                }
                yield break;

            case FinishAbilityAnimationAction finish:
                // Waits out the animation that is left after impact. A total of 1.2 and an impact
                // of 0.4 leave a 0.8-second wait.
                yield return new WaitForSeconds(finish.Ability.TotalAnimationTime - finish.Ability.ImpactTime);
                yield break;
            case ReturnCombatantStatesAction returnAction:
                returnAction.Caster.ReturnToIdle();
                returnAction.Target.ReturnToIdle();
                yield break;
        }
    }

    /// <summary>
    /// Each pass runs on the combatant's own StartCoroutine, so it is tied to that combatant's
    /// object. A list with no entries is skipped.
    /// </summary>
    public IEnumerator TickStatusEffects(Combatant combatant)
    {
        if (combatant.StatusEffects.DynamicEffects.Count > 0)
        {
            yield return combatant.StartCoroutine(combatant.StatusEffects.IterateDynamic());
        }

        if (combatant.StatusEffects.StaticEffects.Count > 0)
        {
            yield return combatant.StartCoroutine(combatant.StatusEffects.IterateStatic());
        }
    }
}
