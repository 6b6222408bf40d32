/*
 * A named location that may sit under a parent location.
 */
namespace Shared.Common.Entities;

public class Location : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public Guid? ParentId { get; set; }
    public Location? Parent { get; set; }
}
