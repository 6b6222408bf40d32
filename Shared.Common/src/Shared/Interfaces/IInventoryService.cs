using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

/// <summary>
/// Quantities are in the product base unit. Unfinalized documents lower Available but not Quantity.
/// </summary>
public interface IInventoryService
{
    /// <param name="positiveOnly">leave out levels with no quantity</param>
    /// <param name="availableOnly">leave out levels with nothing available</param>
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter filter, bool positiveOnly = false, bool availableOnly = false);

    /// <summary>The movements of finalized documents, oldest first.</summary>
    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter filter);
}
