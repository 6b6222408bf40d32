/*
 * Keeps a handler list for each event type, and pairs each handler with the synchronization
 * context that was current when it registered. Publish runs a handler inline when that context is
 * null, and otherwise posts it to the context, so it runs later there. Register, publish and
 * unregister all lock the same per-type list. Publish walks a copy, so handlers can register or
 * unregister while delivery is under way.
 */
using System.Collections.Concurrent;
using Shared.Events.Interfaces;

namespace Shared.Events;

public class EntityEventStore : IEntityEventStore
{
    private readonly ConcurrentDictionary<Type, List<(SynchronizationContext? Context, Delegate Handler)>> _handlers = new();

    public void RegisterHandler<TEvent>(Action<TEvent> handler)
    {
        var handlers = _handlers.GetOrAdd(typeof(TEvent), _ => new());
        lock (handlers)
            handlers.Add((SynchronizationContext.Current, handler));
    }

    public void Publish<TEvent>(TEvent evt)
    {
        if (!_handlers.TryGetValue(typeof(TEvent), out var handlers))
            return;
        List<(SynchronizationContext? Context, Delegate Handler)> snapshot;
        lock (handlers)
            snapshot = handlers.ToList();
        foreach (var (context, handler) in snapshot)
        {
            // The cast holds because RegisterHandler files each Action<TEvent> under
            // typeof(TEvent).
            var action = (Action<TEvent>)handler;
            if (context == null)
                action(evt);
            else
                context.Post(_ => action(evt), null);
        }
    }

    public void UnregisterHandler<TEvent>(Action<TEvent>? handler)
    {
        if (_handlers.TryGetValue(typeof(TEvent), out var handlers))
            lock (handlers)
                handlers.RemoveAll(x => x.Handler.Equals(handler));
    }
}
