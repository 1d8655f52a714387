// Stand-in for MvvmGen (not served), written from its callers in 002 and 003: an event published by
// a view model reaches each registered subscriber that implements IEventSubscriber for its type.
using System.Reflection;

namespace MvvmGen.Events;

public interface IEventSubscriber<in TEvent>
{
    void OnEvent(TEvent eventData);
}

public interface IEventSubscriber<in TEvent1, in TEvent2>
{
    void OnEvent(TEvent1 eventData);
    void OnEvent(TEvent2 eventData);
}

public interface IEventAggregator
{
    void Publish<TEvent>(TEvent eventData);
    void RegisterSubscriber<TSubscriber>(TSubscriber subscriber) where TSubscriber : class;
}

public class EventAggregator : IEventAggregator
{
    // held weakly: a page that registers itself is not kept alive by its registration
    private readonly List<WeakReference<object>> m_Subscribers = [];

    public void Publish<TEvent>(TEvent eventData)
    {
        m_Subscribers.RemoveAll(s => !s.TryGetTarget(out _));
        foreach (var reference in m_Subscribers.ToList())
        {
            if (!reference.TryGetTarget(out var subscriber))
                continue;
            var onEvent = subscriber.GetType().GetInterfaces()
                .Where(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IEventSubscriber<>) ||
                                                i.GetGenericTypeDefinition() == typeof(IEventSubscriber<,>)))
                .SelectMany(i => i.GetMethods())
                .FirstOrDefault(m => m.GetParameters()[0].ParameterType == typeof(TEvent));
            onEvent?.Invoke(subscriber, BindingFlags.DoNotWrapExceptions, null, [eventData], null);
        }
    }

    public void RegisterSubscriber<TSubscriber>(TSubscriber subscriber) where TSubscriber : class
    {
        m_Subscribers.Add(new WeakReference<object>(subscriber));
    }
}
