/*
 * The columns the entities share: id, the creating and updating user and time, and a soft-delete
 * flag.
 */
namespace Shared.Common.Entities;

public abstract class BaseDbEntity
{
    public Guid? Id { get; set; }
    public Guid? CreatedByUserId { get; set; }
    public Guid? UpdatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public bool IsDeleted { get; set; }
}
