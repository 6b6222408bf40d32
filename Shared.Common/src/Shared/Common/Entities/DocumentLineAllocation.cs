/*
 * One allocation of a document line: a quantity of a product in a unit, with an optional lot and
 * packaging, and the handling units it comes from and goes to, either of which may be absent.
 */
namespace Shared.Common.Entities;

public class DocumentLineAllocation : BaseDbEntity
{
    public Guid? DocumentLineId { get; set; }
    public Guid? ProductId { get; set; }
    public Product Product { get; set; } = null!;
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public Guid? LotId { get; set; }
    public Lot? Lot { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
}
