/*
 * A named terminal that may be bound to a series.
 */
namespace Shared.Common.Entities;

public class Terminal : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public Guid? SeriesId { get; set; }
    public Series? Series { get; set; }
}
