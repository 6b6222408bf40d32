namespace Shared.Common.Entities;

public class ProductionRunStatus : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Kept as free text; nothing here checks its format.
    /// </summary>
    public string Color { get; set; } = string.Empty;
    /// <summary>A run in a final status is no longer open.</summary>
    public bool IsFinal { get; set; }
}
