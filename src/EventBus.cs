using System;
using System.Collections.Generic;

/// <summary>
/// Carries events between scripts by type: Publish<T> reaches the callbacks subscribed to T, in
/// the order they subscribed.
/// </summary>
public static class EventBus
{
    private static class Subscribers<T>
    {
        public static readonly List<Subscription<T>> list = new List<Subscription<T>>();
    }

    public static Subscription<T> Subscribe<T>(Action<T> _callback)
    {
        Subscription<T> subscription = new Subscription<T>(_callback);
        Subscribers<T>.list.Add(subscription);
        return subscription;
    }

    public static void Publish<T>(T e)
    {
        // A copy is walked, so callbacks may subscribe or unsubscribe while the event is published;
        // one unsubscribed meanwhile is skipped.
        foreach (Subscription<T> subscription in Subscribers<T>.list.ToArray())
        {
            if (Subscribers<T>.list.Contains(subscription))
            {
                subscription.callback(e);
            }
        }
    }

    public static void Unsubscribe<T>(Subscription<T> _subscription)
    {
        Subscribers<T>.list.Remove(_subscription);
    }
}

public class Subscription<T>
{
    public Action<T> callback;
    public Subscription(Action<T> _callback)
    {
        this.callback = _callback;
    }
}
