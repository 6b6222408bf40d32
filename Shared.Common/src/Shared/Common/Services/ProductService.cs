/*
 * Looks up a product by exact GTIN among non-deleted products, returning the first if several
 * share it, or null.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class ProductService(IDbContextFactory<AppDbContext> dbContextFactory) : IProductService
{
    public async Task<Product?> FindByGtinAsync(string gtin)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.Products.FirstOrDefaultAsync(x => x.Gtin == gtin && !x.IsDeleted);
    }
}
