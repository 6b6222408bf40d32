namespace Shared.Common.Entities;

public class EggGrader : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// This is separate from LocationId, and replenishment reads only LocationId.
    /// </summary>
    public Guid? PackingCenterLocationId { get; set; }
    public Location? PackingCenterLocation { get; set; }
    /// <summary>The grader's own location, where the supplies of its runs are moved.</summary>
    public Guid? LocationId { get; set; }
    public Location? Location { get; set; }
}
