/*
 * Builds the replenishment cards for a production run. It loads the run's non-deleted supplies
 * with their products, asks the inventory service once for positive stock of all those products at
 * the grader's location, and then groups that stock under each supply.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Server.Client.Services;

public class ProductionReplenishmentService(IDbContextFactory<AppDbContext> dbContextFactory, IInventoryService inventoryService)
{
    /// <summary>A card per supply of the run: what it needs, and the stock now at its grader's location.</summary>
    public async Task<List<ProductionReplenishmentModel>> CalculateReplenishmentsAsync(ProductionRunModel productionRun)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        var supplies = await db.ProductionRunSupplies.Include(x => x.Product)
            .Where(x => x.ProductionRunId == productionRun.Id && !x.IsDeleted)
            .ToListAsync();
        // The location comes from the run's loaded EggGrader, and is null when the grader or its
        // location is missing.
        var graderLocationId = productionRun.EggGrader?.LocationId;
        // With no supplies or no grader location no stock query is made, so every card shows zero
        // stock and no lines.
        var stockLevels = supplies.Count == 0 || graderLocationId == null
            ? []
            : await inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                LocationIds = [graderLocationId.Value],
                ProductIds = supplies.Select(x => x.ProductId!.Value).ToList(),
            }, positiveOnly: true);

        return supplies.Select(supply =>
        {
            // Two supplies of the same product each get the full stock of that product, so the
            // stock is not split between them.
            var lines = stockLevels.Where(x => x.Product.Id == supply.ProductId).ToList();
            // Each line is named by its handling unit's identifier, or else its lot code, or else
            // the product name.
            return new ProductionReplenishmentModel
            {
                Name = supply.Product?.Name ?? string.Empty,
                Quantity = supply.Quantity,
                Stock = lines.Sum(x => x.Quantity),
                Lines = lines.Select(x => new ProductionReplenishmentLineModel
                {
                    Name = x.HandlingUnit?.HandlingUnitIdentifier ?? x.Lot?.Code ?? x.Product.Name,
                    Quantity = x.Quantity,
                    StockLevel = x,
                }).ToList(),
            };
        }).ToList();
    }
}
