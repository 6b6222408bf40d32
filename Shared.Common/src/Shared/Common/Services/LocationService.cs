/*
 * Lists every location that has a parent, skipping deleted and top-level ones, sorted by name,
 * with the parent loaded so it can be shown beside each.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class LocationService(IDbContextFactory<AppDbContext> dbContextFactory) : ILocationService
{
    public async Task<List<Location>> GetChildLocationsAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.Locations.Include(x => x.Parent).Where(x => x.ParentId != null && !x.IsDeleted).OrderBy(x => x.Name).ToListAsync();
    }
}
