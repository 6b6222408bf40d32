/*
 * Reads production runs and moves stock to and from a run's grader by writing internal-transfer
 * documents. Adding a replenishment sends a quantity of one stock level from its location to the
 * grader's location, and returning one sends it to a location the caller picks. Both paths go
 * through SaveTransferAsync, which builds a single-line, single-allocation document, saves it and
 * publishes a creation event. Because InventoryService rebuilds stock from documents, the transfer
 * shows at once as an Out at the origin and an In at the destination.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class ProductionRunService(IDbContextFactory<AppDbContext> dbContextFactory, IEntityEventStore entityEventStore) : IProductionRunService
{
    /// <summary>
    /// The given includes are applied before the id lookup; with none, only the run itself is
    /// loaded.
    /// </summary>
    public async Task<ProductionRun?> FindByIdAsync(Guid id, params Expression<Func<ProductionRun, object?>>[] includes)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.ProductionRuns.FindByIdAsync(id, includes);
    }

    public async Task<List<ProductionRun>> GetOpenAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // Open means not deleted and either without a status or with a status not marked final;
        // the grader's packing center location is loaded for display.
        return await db.ProductionRuns
            .Include(x => x.EggGrader!.PackingCenterLocation)
            .Include(x => x.ProductionRunStatus)
            .Where(x => !x.IsDeleted && (x.ProductionRunStatus == null || !x.ProductionRunStatus.IsFinal))
            .ToListAsync();
    }

    public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevel, decimal quantity)
    {
        // The grader is included because its location is the destination; this throws if the run
        // does not exist.
        var productionRun = await FindByIdAsync(productionRunId, x => x.EggGrader)
            ?? throw new InvalidOperationException("Produção não encontrada");
        // The run must have a grader with a location, otherwise this line throws before any
        // document is written.
        await SaveTransferAsync(stockLevel, quantity, stockLevel.LocationId, productionRun.EggGrader!.LocationId!.Value);
    }

    public Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevel, decimal quantity, Guid destinationLocationId) =>
        SaveTransferAsync(stockLevel, quantity, stockLevel.LocationId, destinationLocationId);

    /// <summary>A finalized internal transfer of the stock level; its handling unit travels whole.</summary>
    private async Task SaveTransferAsync(StockLevelReference stockLevel, decimal quantity, Guid originLocationId, Guid destinationLocationId)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // The first document type with the internal operation is used; this throws when none
        // exists.
        var documentType = await db.DocumentTypes.FirstOrDefaultAsync(x => x.OperationType == OperationType.Internal)
            ?? throw new InvalidOperationException("Não existe tipo de documento de transferência interna");
        var product = await db.Products.SingleAsync(x => x.Id == stockLevel.ProductId);
        var now = DateTime.UtcNow;
        // Being finalized from the start, the transfer moves stock as soon as it is saved and
        // never shows as a reservation.
        var document = new Document
        {
            DocumentTypeId = documentType.Id,
            OriginLocationId = originLocationId,
            DestinationLocationId = destinationLocationId,
            IsFinalized = true,
            CreatedAt = now,
            UpdatedAt = now,
            DocumentLines =
            [
                new DocumentLine
                {
                    // The quantity is recorded in the product's base unit, which is the unit stock
                    // levels are kept in, so no conversion factor applies.
                    LineNumber = 1, ProductId = product.Id, Description = product.Name, Quantity = quantity, UOMId = product.UOMId,
                    CreatedAt = now, UpdatedAt = now,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            // Lot, packaging and handling unit are copied from the source level,
                            // so the In movement lands in a level with the same key at the new
                            // location.
                            ProductId = product.Id, Quantity = quantity, UOMId = product.UOMId,
                            LotId = stockLevel.LotId, ProductPackagingId = stockLevel.ProductPackagingId,
                            OriginHandlingUnitId = stockLevel.HandlingUnitId, DestinationHandlingUnitId = stockLevel.HandlingUnitId,
                            CreatedAt = now, UpdatedAt = now,
                        },
                    ],
                },
            ],
        };
        db.Documents.Add(document);
        await db.SaveChangesAsync();
        // The id is read only after the save, once it has been assigned on insert.
        entityEventStore.Publish(new EntityCreatedEvent<Document, Guid>(document.Id!.Value, document));
    }
}
