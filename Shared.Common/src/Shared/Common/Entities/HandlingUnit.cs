namespace Shared.Common.Entities;

/// <summary>
/// Replenishment names a stock line by this identifier first, before the lot code.
/// </summary>
public class HandlingUnit : BaseDbEntity
{
    /// <summary>The code printed on the unit's label.</summary>
    public string HandlingUnitIdentifier { get; set; } = string.Empty;
    public Guid? HandlingUnitTypeId { get; set; }
    public HandlingUnitType? HandlingUnitType { get; set; }
}
