/*
 * A unit of measure stored as a database entity with a display name.
 */
namespace Shared.Common.Entities;

public class UOM : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
}
