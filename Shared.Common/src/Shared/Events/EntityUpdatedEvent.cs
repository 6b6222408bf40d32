/*
 * Event record that carries an updated entity together with its key.
 */
namespace Shared.Events;

public record EntityUpdatedEvent<TEntity, TKey>(TKey Id, TEntity Entity);
