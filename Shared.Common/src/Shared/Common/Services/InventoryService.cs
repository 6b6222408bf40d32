/*
 * Stock is never stored; GetMovementsAsync rebuilds it on each call from document allocations,
 * turning each allocation into movements in the product's base unit. Stock history returns the
 * finalized movements that pass the filter. Stock levels group finalized movements by product,
 * location, handling unit, lot and packaging, sum them, then subtract the Out movements of open
 * documents in the same group as reservations. Filter and Key serve both paths, and the key built
 * inside the level loop must stay in step with Key or no reservation will ever match.
 */
using Data.Entities.Enums;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

/// <summary>Stock derived from the allocations of documents: finalized ones move it, the others reserve it.</summary>
public class InventoryService(IDbContextFactory<AppDbContext> dbContextFactory) : IInventoryService
{
    /// <summary>
    /// Only finalized, non-deleted documents count, in document creation order and then line
    /// number, with Out before In for each allocation.
    /// </summary>
    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter filter) =>
        Filter(await GetMovementsAsync(finalizedOnly: true), filter).ToList();

    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter filter, bool positiveOnly = false, bool availableOnly = false)
    {
        // Open documents are loaded as well, because their Out movements become the reservations
        // below.
        var movements = Filter(await GetMovementsAsync(finalizedOnly: false), filter).ToList();
        // In adds and Out subtracts, so 100 in and 30 out for one product, location, handling
        // unit, lot and packaging give a level of 70. The descriptive fields come from the group's
        // first movement, and UOM is the product's base unit because quantities are already
        // converted.
        var levels = movements
            .Where(x => x.Document.IsFinalized)
            .GroupBy(Key)
            .Select(g => new StockLevel
            {
                Product = g.First().Allocation.Product,
                Location = g.First().Location,
                HandlingUnit = g.First().HandlingUnit,
                Lot = g.First().Allocation.Lot,
                ProductPackaging = g.First().Allocation.ProductPackaging,
                UOM = g.First().Allocation.Product.UOM,
                Quantity = g.Sum(x => x.Direction == StockMovementDirection.In ? x.Quantity : -x.Quantity),
            })
            .ToList();

        // Only Out movements of open documents reserve stock; the edited allocation's own movement
        // is left out, so an allocation is not counted against itself while it is being changed.
        var reserved = movements
            .Where(x => !x.Document.IsFinalized && x.Direction == StockMovementDirection.Out && x.Allocation.Id != filter.EditedAllocationId)
            .ToList();
        foreach (var level in levels)
        {
            // Built in the same order as Key, so 70 on hand with 20 reserved by an open document
            // in the same group gives Available 50.
            var key = (level.Product.Id, level.Location.Id, level.HandlingUnit?.Id, level.Lot?.Id, level.ProductPackaging?.Id);
            level.Available = level.Quantity - reserved.Where(x => Key(x) == key).Sum(x => x.Quantity);
        }

        // Levels come only from finalized movements, so a reservation against stock that never
        // arrived adds no level; negative levels remain unless positiveOnly is set.
        return levels.Where(x => (!positiveOnly || x.Quantity > 0) && (!availableOnly || x.Available > 0)).ToList();
    }

    private static (Guid?, Guid?, Guid?, Guid?, Guid?) Key(StockMovement movement) =>
        (movement.Allocation.Product.Id, movement.LocationId, movement.HandlingUnit?.Id, movement.Allocation.Lot?.Id, movement.Allocation.ProductPackaging?.Id);

    /// <summary>
    /// A null list places no restriction, while an empty list matches nothing; the Value calls
    /// throw if a filtered movement's product or location has no id.
    /// </summary>
    private static IEnumerable<StockMovement> Filter(IEnumerable<StockMovement> movements, InventoryFilter filter) =>
        movements.Where(x => (filter.ProductIds == null || filter.ProductIds.Contains(x.Allocation.Product.Id!.Value))
                             && (filter.LocationIds == null || filter.LocationIds.Contains(x.LocationId!.Value))
                             && (filter.HandlingUnitId == null || filter.HandlingUnitId == x.HandlingUnit?.Id));

    /// <summary>Out at the origin, then In at the destination, in document order.</summary>
    private async Task<List<StockMovement>> GetMovementsAsync(bool finalizedOnly)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // Deleted documents are skipped in both modes; with finalizedOnly false, open documents
        // are loaded too.
        var documents = await db.Documents
            .Where(x => (x.IsFinalized || !finalizedOnly) && !x.IsDeleted)
            .Include(x => x.OriginLocation)
            .Include(x => x.DestinationLocation)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.ProductUoms)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.UOM)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Lot)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.ProductPackaging)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.OriginHandlingUnit)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.DestinationHandlingUnit)
            .AsSplitQuery()
            .ToListAsync();

        var movements = new List<StockMovement>();
        foreach (var document in documents.OrderBy(x => x.CreatedAt))
        foreach (var allocation in document.DocumentLines.OrderBy(x => x.LineNumber).SelectMany(x => x.DocumentLineAllocations))
        {
            // The factor comes from the product's link for the allocation's unit; with no such
            // link, as for the base unit, it is 1.
            var toBaseFactor = allocation.Product.ProductUoms.FirstOrDefault(x => x.UOMId == allocation.UOMId)?.ToBaseFactor ?? 1m;
            // UOMConverter turns the allocation quantity into base units with that factor, so all
            // movements and levels share the product's base unit.
            var quantity = UOMConverter.Convert(allocation.Quantity, 1m, toBaseFactor);
            // A document with only an origin just removes stock and one with only a destination
            // just adds it, while a transfer has both; a document with neither yields no movement.
            if (document.OriginLocation != null)
                movements.Add(new StockMovement
                {
                    Document = document, Allocation = allocation, Direction = StockMovementDirection.Out,
                    LocationId = document.OriginLocation.Id, Location = document.OriginLocation,
                    HandlingUnit = allocation.OriginHandlingUnit, Quantity = quantity,
                });
            if (document.DestinationLocation != null)
                movements.Add(new StockMovement
                {
                    Document = document, Allocation = allocation, Direction = StockMovementDirection.In,
                    LocationId = document.DestinationLocation.Id, Location = document.DestinationLocation,
                    HandlingUnit = allocation.DestinationHandlingUnit, Quantity = quantity,
                });
        }
        return movements;
    }
}
