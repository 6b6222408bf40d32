/*
 * A product with an optional GTIN, type, stock tracking type and production system, its base unit,
 * and through ProductUoms the other units it can be counted in.
 */
namespace Shared.Common.Entities;

public class Product : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string? Gtin { get; set; }
    public Guid? ProductTypeId { get; set; }
    public ProductType? ProductType { get; set; }
    public Guid? StockTrackingTypeId { get; set; }
    public StockTrackingType? StockTrackingType { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    /// <summary>The base unit, in which stock is counted.</summary>
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    public List<ProductUom> ProductUoms { get; set; } = new();
}
