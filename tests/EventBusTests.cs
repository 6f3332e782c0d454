/*
 * Checks that EventBus delivers by event type in subscription order, and how unsubscribing during
 * a publish plays out.
 */
using System.Collections.Generic;
using Xunit;

public class EventBusTests : SceneTest
{
    [Fact]
    public void PublishReachesTheSubscribersOfItsTypeInOrderUntilTheyUnsubscribe()
    {
        List<string> heard = new List<string>();
        Subscription<ShootEvent> first = EventBus.Subscribe<ShootEvent>(e => heard.Add("first " + e.ammoRemaining));
        EventBus.Subscribe<ShootEvent>(e => heard.Add("second " + e.ammoRemaining));
        EventBus.Subscribe<RefillPaintEvent>(e => heard.Add("refill"));
        EventBus.Publish(new ShootEvent(1));
        EventBus.Unsubscribe(first);

        // A callback that unsubscribes itself and a later one while the event is published.
        Subscription<ShootEvent> later = null;
        Subscription<ShootEvent> leaving = null;
        leaving = EventBus.Subscribe<ShootEvent>(e =>
        {
            EventBus.Unsubscribe(leaving);
            EventBus.Unsubscribe(later);
        });
        later = EventBus.Subscribe<ShootEvent>(e => heard.Add("later " + e.ammoRemaining));
        EventBus.Subscribe<ShootEvent>(e => heard.Add("last " + e.ammoRemaining));
        EventBus.Publish(new ShootEvent(2));
        EventBus.Publish(new ShootEvent(3));
        // For event 2, leaving drops itself and later. Publish skips later because each copied
        // entry is checked against the live list, but last still runs. Event 3 reaches only second
        // and last, since first left before event 2.
        Assert.Equal(new[] { "first 1", "second 1", "second 2", "last 2", "second 3", "last 3" }, heard);
    }
}
