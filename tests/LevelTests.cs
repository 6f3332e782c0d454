/*
 * Checks the level pieces worked by touch and keys: the refill pickup, the exit's hidden state and
 * the exit's completion. Contacts are sent with SendMessage, since the stub detects none.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void RefillPickupGivesPaintToThePlayerOnlyAndGoes()
    {
        GameObject pickup = new GameObject("Refill");
        PlayerLoop.SetField(pickup.AddComponent<RefillPaintOnTouch>(), "ammoToAdd", 30);
        List<RefillPaintEvent> refills = Hear<RefillPaintEvent>();
        // An enemy's touch must publish nothing and leave the pickup alive. The Run lets any
        // pending Destroy take effect.
        pickup.SendMessage("OnTriggerEnter", new GameObject("Enemy").AddComponent<BoxCollider>());
        Run(1);
        Assert.Empty(refills);
        Assert.True(pickup);
        pickup.SendMessage("OnTriggerEnter", new GameObject("Player").AddComponent<BoxCollider>());
        Run(1);
        // After the player's touch there is exactly one refill, of the 30 set above, and the
        // pickup is destroyed by the end of the frame.
        Assert.Equal(30, Assert.Single(refills).ammoToAdd);
        Assert.False(pickup);
    }

    [Fact]
    public void ExitStaysHiddenUntilTheLastKey()
    {
        GameObject exit = new GameObject("Exit");
        SpriteRenderer own = exit.AddComponent<SpriteRenderer>();
        BoxCollider box = exit.AddComponent<BoxCollider>();
        PlayerLoop.SetField(exit.AddComponent<RevealWithKey>(), "keysInLevel", 2);
        GameObject sign = new GameObject("Sign");
        SpriteRenderer child = sign.AddComponent<SpriteRenderer>();
        // The sign is a child, so the reveal has to reach sprites below the exit too.
        sign.transform.SetParent(exit.transform);
        Run(1);
        EventBus.Publish(new KeyCollected());
        // One key out of two leaves the own sprite, the child sprite and the collider all off.
        Assert.False(own.enabled || child.enabled || box.enabled);
        EventBus.Publish(new KeyCollected());
        Assert.True(own.enabled && child.enabled && box.enabled);
    }

    [Fact]
    public void LevelExitCompletesTheLevelForThePlayerOnly()
    {
        GameObject exit = new GameObject("Exit");
        exit.AddComponent<TransitionLevel>();
        List<LevelCompleteEvent> completed = Hear<LevelCompleteEvent>();
        exit.SendMessage("OnTriggerEnter", new GameObject("Enemy").AddComponent<BoxCollider>());
        exit.SendMessage("OnTriggerEnter", new GameObject("Player").AddComponent<BoxCollider>());
        Assert.Single(completed);
    }
}
