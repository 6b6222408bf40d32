namespace Shared.Events.Interfaces;

public interface IEntityEventStore
{
    /// <summary>The handler runs on the synchronization context it was registered from.</summary>
    void RegisterHandler<TEvent>(Action<TEvent> handler);
    /// <summary>
    /// Only handlers registered for exactly TEvent run; with none registered, nothing happens.
    /// </summary>
    void Publish<TEvent>(TEvent evt);
    /// <summary>Drops a handler that was registered; null or an unknown handler is no change.</summary>
    void UnregisterHandler<TEvent>(Action<TEvent>? handler);
}
