/*
 * Drives a combatant's Animator from its events, playing the animator state named after each
 * handler. currentState turns a repeat of the same state into a no-op instead of restarting it.
 */
using UnityEngine;

public class CombatantAnimController : MonoBehaviour
{
    // Track animator instance
    private Animator animator;
    private string currentState;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }
    
    // This should be called when summoned
    public void Initialize(Combatant combatant)
    {
        // Add events that control state changes
        combatant.OnDeath += Death;
        // Turn end and return-to-idle both lead to Idle; if both fire, the name check makes the
        // second call do nothing.
        combatant.OnTurnEnd += Idle;
        combatant.OnAttacking += Attack;
        combatant.OnReturnToIdle += Idle;
        combatant.OnMoving += Moving;
        combatant.OnDamageTaken += Hurt;
    }
    
    private void Idle()
    {
        if (currentState == nameof(Idle)) return;
        
        animator.Play(nameof(Idle));
        currentState = nameof(Idle);
    }

    private void Attack()
    {
        if (currentState == nameof(Attack)) return;
        
        animator.Play(nameof(Attack));
        currentState = nameof(Attack);
    }

    /// <summary>
    /// Death and Hurt take the event's int or float argument only to match its signature; the value
    /// is unused.
    /// </summary>
    private void Death(int ignore)
    {
        if (currentState == nameof(Death)) return;
        
        animator.Play(nameof(Death));
        currentState = nameof(Death);
    }
    
    private void Hurt(float ignore)
    {
        // A different state must play before Hurt can play again, so two hits in a row show Hurt
        // only once.
        if (currentState == nameof(Hurt)) return;
        
        animator.Play(nameof(Hurt));
        currentState = nameof(Hurt);
    }

    private void Walk()
    {
        if (currentState == nameof(Walk)) return;
        
        animator.Play(nameof(Walk));
        currentState = nameof(Walk);
    }
    
    private void Moving()
    {
        if (currentState == nameof(Moving)) return;
        
        animator.Play(nameof(Moving));
        currentState = nameof(Moving);
    }
}
