namespace Shared.Events.Interfaces;

public interface IEntityEventStore
{
    /// <summary>The handler runs on the synchronization context it was registered from.</summary>
    void RegisterHandler<TEvent>(Action<TEvent> handler);
    void Publish<TEvent>(TEvent evt);
    /// <summary>Drops the handlers registered from a context that is going away, such as a closed circuit's.</summary>
    void UnregisterHandlers(SynchronizationContext context);
}
