/*
 * Loads a supplier with the includes a caller asks for, and saves edits by copying the supplier's
 * values onto a freshly loaded, tracked copy. The passed supplier stays detached; only the stored
 * copy is written.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class SupplierService(IDbContextFactory<AppDbContext> dbContextFactory) : ISupplierService
{
    public async Task<Supplier?> FindByIdAsync(Guid id, params Expression<Func<Supplier, object?>>[] includes)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.Suppliers.FindByIdAsync(id, includes);
    }

    /// <summary>Saves the supplier and adds its new laying houses.</summary>
    public async Task SaveAsync(Supplier supplier)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // SingleAsync throws if the supplier is not stored.
        var stored = await db.Suppliers.Include(x => x.SupplierLayingHouses).SingleAsync(x => x.Id == supplier.Id);
        db.Entry(stored).CurrentValues.SetValues(supplier);
        // Laying houses with no id are new, so they are added; existing ones stay as stored, since
        // SetValues above copies scalar values only.
        stored.SupplierLayingHouses.AddRange(supplier.SupplierLayingHouses.Where(x => x.Id == null));
        await db.SaveChangesAsync();
    }
}
