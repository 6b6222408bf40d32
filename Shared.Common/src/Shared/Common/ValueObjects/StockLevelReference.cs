/*
 * Identifies a stock level by ids alone; FromStockLevel throws if the product or the location has
 * no id.
 */
namespace Shared.Common.ValueObjects;

public record StockLevelReference(Guid ProductId, Guid LocationId, Guid? HandlingUnitId, Guid? LotId, Guid? ProductPackagingId)
{
    public static StockLevelReference FromStockLevel(StockLevel stockLevel) =>
        new(stockLevel.Product.Id!.Value, stockLevel.Location.Id!.Value, stockLevel.HandlingUnit?.Id, stockLevel.Lot?.Id, stockLevel.ProductPackaging?.Id);
}
