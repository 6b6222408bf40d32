/*
 * Event record that carries a created entity together with its key.
 */
namespace Shared.Events;

public record EntityCreatedEvent<TEntity, TKey>(TKey Id, TEntity Entity);
