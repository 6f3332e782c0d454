/*
 * Checks that PlayerAnim turns run, jump and death events from the EventBus into Animator
 * parameters and sprite facing, that death stops later events from changing either, and that after
 * another scene loads a death event no longer sets Dead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerAnimTests : SceneTest
{
    [Fact]
    public void RunAndJumpSetTheAnimatorAndFacingUntilDeath()
    {
        GameObject player = new GameObject("Player");
        Animator anim = player.AddComponent<Animator>();
        SpriteRenderer rend = player.AddComponent<SpriteRenderer>();
        PlayerAnim playerAnim = player.AddComponent<PlayerAnim>();
        // Runs one engine frame so the new components are live before the first event.
        Run(1);
        EventBus.Publish(new PlayerRunEvent(-2f));
        Assert.True(anim.GetBool("Running") && rend.flipX);
        EventBus.Publish(new PlayerRunEvent(0f));
        // A zero jump direction must keep the facing from the last run, so flipX stays set.
        EventBus.Publish(new PlayerJumpEvent(Vector3.zero));
        Assert.False(anim.GetBool("Running"));
        Assert.True(anim.GetBool("Jump") && rend.flipX);
        playerAnim.ResetJumpTrigger();
        Assert.False(anim.GetBool("Jump"));
        EventBus.Publish(new PlayerJumpEvent(new Vector3(1f, 1f, 0f)));
        Assert.True(anim.GetBool("Jump"));
        Assert.False(rend.flipX);

        playerAnim.ResetJumpTrigger();
        EventBus.Publish(new PlayerDeathEvent());
        EventBus.Publish(new PlayerRunEvent(-3f));
        EventBus.Publish(new PlayerJumpEvent(new Vector3(-1f, 1f, 0f)));
        Assert.True(anim.GetBool("Dead"));
        Assert.False(anim.GetBool("Running") || anim.GetBool("Jump") || rend.flipX);

        // Clearing Dead first means the final assertion sees only what the death event after the
        // scene load does.
        anim.ResetTrigger("Dead");
        SceneManager.LoadScene(1);
        EventBus.Publish(new PlayerDeathEvent());
        Assert.False(anim.GetBool("Dead"));
    }
}
