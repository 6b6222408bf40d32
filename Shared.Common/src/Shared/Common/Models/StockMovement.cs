using Data.Entities.Enums;
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>One side of a finalized document's allocation: Out at its origin or In at its destination, in base units.</summary>
public class StockMovement
{
    public required Document Document { get; set; }
    public required DocumentLineAllocation Allocation { get; set; }
    public StockMovementDirection Direction { get; set; }
    /// <summary>
    /// LocationId can be null while Location itself is required.
    /// </summary>
    public Guid? LocationId { get; set; }
    public required Location Location { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    /// <summary>
    /// Direction, not this value, tells In from Out.
    /// </summary>
    public decimal Quantity { get; set; }
}
