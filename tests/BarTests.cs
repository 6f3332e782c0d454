/*
 * Checks the two UI bars. Each feeds its EventBus events into its Slider, and each stops changing
 * once its object is destroyed and a frame has run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BarTests : SceneTest
{
    [Fact]
    public void HealthBarFollowsThePlayersHealthOnly()
    {
        Slider slider = new GameObject("HealthBar").AddComponent<Slider>();
        slider.gameObject.AddComponent<HealthBarUI>();
        GameObject player = new GameObject("Player");
        Run(1);
        EventBus.Publish(new HealthChangeEvent(player, 75));
        EventBus.Publish(new HealthChangeEvent(new GameObject("Enemy"), 20));
        // The player's 75 shows as 0.75, and the enemy's event at 20 leaves the bar alone.
        Assert.Equal(0.75f, slider.value);
        Object.Destroy(slider.gameObject);
        Run(1);
        EventBus.Publish(new HealthChangeEvent(player, 30));
        Assert.Equal(0.75f, slider.value);
    }

    [Fact]
    public void PaintBarTakesTheShotsCountAndAddsRefillsWithin0To100()
    {
        Slider slider = new GameObject("PaintBar").AddComponent<Slider>();
        slider.gameObject.AddComponent<PaintGunUI>();
        Run(1);
        EventBus.Publish(new ShootEvent(40));
        EventBus.Publish(new RefillPaintEvent(25));
        // The shot leaves 40 and the refill adds 25, giving 65, shown as 0.65. A refill past 100
        // stops at 1.
        Assert.Equal(0.65f, slider.value);
        EventBus.Publish(new RefillPaintEvent(50));
        Assert.Equal(1f, slider.value);
        EventBus.Publish(new RefillPaintEvent(-10));
        Assert.Equal(0.9f, slider.value);
        // -200 floors the count at 0, so the following refill of 10 shows 0.1.
        EventBus.Publish(new RefillPaintEvent(-200));
        EventBus.Publish(new RefillPaintEvent(10));
        Assert.Equal(0.1f, slider.value);
        Object.Destroy(slider.gameObject);
        Run(1);
        EventBus.Publish(new ShootEvent(70));
        Assert.Equal(0.1f, slider.value);
    }
}
