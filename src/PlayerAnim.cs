/*
 * Drives the player's Animator and sprite facing from run, jump and death events. Run and jump
 * events face the sprite toward negative x when moving left and set the Running bool or the Jump
 * trigger. A death event sets Dead and clears the alive flag, after which run and jump events are
 * ignored. ResetJumpTrigger clears a pending jump trigger on request.
 */
using UnityEngine;

public class PlayerAnim : MonoBehaviour
{
    private Animator anim;
    private SpriteRenderer rend;
    private Subscription<PlayerRunEvent> player_run_event_subscription;
    private Subscription<PlayerJumpEvent> player_jump_event_subscription;
    private Subscription<PlayerDeathEvent> death_subscription;
    private Subscription<PlayerDeathEvent> respawn_subscription;

    private bool alive = true;

    /// <summary>
    /// Subscribing in Awake rather than Start means events published from other components' Start
    /// methods are already received.
    /// </summary>
    private void Awake()
    {
        anim = GetComponent<Animator>();
        rend = GetComponent<SpriteRenderer>();

        player_run_event_subscription = EventBus.Subscribe<PlayerRunEvent>(_OnRun);
        player_jump_event_subscription = EventBus.Subscribe<PlayerJumpEvent>(_OnJump);
        death_subscription = EventBus.Subscribe<PlayerDeathEvent>(_OnDeath);

        anim.ResetTrigger("Jump");
        anim.SetBool("Running", false);
        anim.ResetTrigger("Dead");
    }

    private void _OnRun(PlayerRunEvent e)
    {
        if (alive)
        {
            // Zero input stops the run animation but keeps the last facing, because flipX is only
            // written when input is nonzero.
            if (e.horizontalMovement != 0)
            {
                if (e.horizontalMovement < 0)
                {
                    rend.flipX = true;
                }
                // inverts the flip of the sprite renderer when we are no longer moving backwards
                else
                {
                    rend.flipX = false;
                }
                anim.SetBool("Running", true);
            }
            else
            {
                anim.SetBool("Running", false);
            }
        }
    }

    private void _OnJump(PlayerJumpEvent e)
    {
        if (alive)
        {
            // Both branches fire Jump; a zero direction only skips the facing update.
            if (e.dirMovement != Vector3.zero)
            {
                if (e.dirMovement.x < 0)
                {
                    rend.flipX = true;
                }
                // inverts the flip of the sprite renderer when we are no longer moving backwards
                else
                {
                    rend.flipX = false;
                }
                anim.SetTrigger("Jump");
            }
            else
            {
                anim.SetTrigger("Jump");
            }
        }
    }

    private void _OnDeath(PlayerDeathEvent e)
    {
        alive = false;
        // alive is never set back to true in this class, so after one death this component ignores
        // all later run and jump events.
        anim.SetTrigger("Dead");
    }

    private void OnDestroy()
    {
        EventBus.Unsubscribe(player_run_event_subscription);
        EventBus.Unsubscribe(player_jump_event_subscription);
        EventBus.Unsubscribe(death_subscription);
    }

    public void ResetJumpTrigger()
    {
        anim.ResetTrigger("Jump");
    }
}
