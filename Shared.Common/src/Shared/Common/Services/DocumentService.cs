/*
 * Loads, lists and saves stock documents, each call on its own short-lived context, so every
 * returned entity is detached from any context. FindByIdAsync loads a document with everything an
 * editing page needs for its lines and allocations, including each product's unit links. SaveAsync
 * takes that document back after editing, but writes only the origin location, the update time,
 * each allocation's quantity, unit, packaging, handling units and lot, and the lot's own fields.
 * It publishes an update event after the save returns. Lines and allocations are never added or
 * removed by this service.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class DocumentService(IDbContextFactory<AppDbContext> dbContextFactory, IEntityEventStore entityEventStore) : IDocumentService
{
    public async Task<Document?> FindByIdAsync(Guid id)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // The split query runs each included collection as its own query, so the many allocation
        // includes do not multiply rows in one join; a document with no supplier still loads.
        return await db.Documents
            .Include(x => x.DocumentType)
            .Include(x => x.OriginLocation)
            .Include(x => x.Supplier!.SupplierLayingHouses)
            .Include(x => x.DocumentLines).ThenInclude(x => x.Product)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.ProductType)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.StockTrackingType)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.EggProductionSystem)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.UOM)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Product.ProductUoms).ThenInclude(x => x.UOM)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.UOM)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.Lot)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.ProductPackaging)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.OriginHandlingUnit)
            .Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).ThenInclude(x => x.DestinationHandlingUnit)
            .AsSplitQuery()
            .FirstOrDefaultAsync(x => x.Id == id);
    }

    public async Task<List<Document>> GetOpenAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // Open means neither finalized nor deleted, oldest first by creation time.
        return await db.Documents.Include(x => x.DocumentType).Include(x => x.Supplier)
            .Where(x => !x.IsFinalized && !x.IsDeleted)
            .OrderBy(x => x.CreatedAt)
            .ToListAsync();
    }

    public async Task SaveAsync(Document document)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // Loads a fresh tracked copy instead of attaching the detached document, so only the
        // fields set below are written and the rest stay as stored.
        var stored = await db.Documents.Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations)
            .SingleAsync(x => x.Id == document.Id);
        stored.OriginLocationId = document.OriginLocation?.Id;
        stored.UpdatedAt = DateTime.UtcNow;
        foreach (var allocation in document.DocumentLines.SelectMany(x => x.DocumentLineAllocations))
        {
            // Single throws if an allocation in the passed document has no stored match under this
            // document, for example one with no id yet, and then nothing is saved.
            var storedAllocation = stored.DocumentLines.SelectMany(x => x.DocumentLineAllocations).Single(x => x.Id == allocation.Id);
            storedAllocation.Quantity = allocation.Quantity;
            storedAllocation.UOMId = allocation.UOM?.Id;
            storedAllocation.ProductPackagingId = allocation.ProductPackaging?.Id;
            storedAllocation.OriginHandlingUnitId = allocation.OriginHandlingUnit?.Id;
            storedAllocation.DestinationHandlingUnitId = allocation.DestinationHandlingUnit?.Id;
            storedAllocation.LotId = allocation.Lot?.Id;
            // The edited lot's values are copied onto the stored lot loaded here, so lot
            // attributes edited on the page are written too; SingleAsync throws if that lot id is
            // not in the database.
            if (allocation.Lot?.Id != null)
                db.Entry(await db.Lots.SingleAsync(x => x.Id == allocation.Lot.Id)).CurrentValues.SetValues(allocation.Lot);
        }
        await db.SaveChangesAsync();
        // Published only after SaveChangesAsync returns, so listeners never hear of a save that
        // failed; the document must already carry an id.
        entityEventStore.Publish(new EntityUpdatedEvent<Document, Guid>(document.Id!.Value, document));
    }
}
