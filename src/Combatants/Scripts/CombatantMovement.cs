/*
 * Tweens a combatant between its base position and dash targets with LeanTween, using dashSpeed as
 * the tween duration in seconds, and records whether it is away from base.
 */
using System.Collections;
using UnityEngine;

public class CombatantMovement : MonoBehaviour
{
    [field: SerializeField] public Transform BasePosition { get; private set; }    // Start position
    [field: SerializeField] public Transform EnemyDashPosition { get; private set; }

    [field: SerializeField] public bool HasMovedFromBase { get; private set; }

    public void MoveCombatant(Transform positionToMove, float dashSpeed)
    {
        LeanTween.move(gameObject, positionToMove.position, dashSpeed)
                 .setEase(LeanTweenType.easeInOutQuad);
        // Set when the tween starts, not when it finishes.
        HasMovedFromBase = true;
    }

    public IEnumerator MoveBackToBasePosition(float dashSpeed)
    {
        SpriteRenderer sprite = GetComponent<SpriteRenderer>();

        // The sprite stays mirrored for the trip home and is restored after waiting the same time
        // as the tween.
        sprite.flipX = !sprite.flipX;

        LeanTween.move(gameObject, BasePosition.position, dashSpeed)
                 .setEase(LeanTweenType.easeInOutQuad);

        yield return new WaitForSeconds(dashSpeed);

        sprite.flipX = !sprite.flipX;
        HasMovedFromBase = false;
    }
}
