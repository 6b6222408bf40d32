/*
 * One product a run needs and how much of it. Soft-deleted supplies are left out of replenishment.
 */
namespace Shared.Common.Entities;

public class ProductionRunSupply : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public Guid? ProductId { get; set; }
    public Product? Product { get; set; }
    public decimal Quantity { get; set; }
}
