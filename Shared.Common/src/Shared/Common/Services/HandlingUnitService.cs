/*
 * Finds a handling unit whose identifier equals a scanned label code exactly, skipping deleted
 * units; it returns the first match if several share the code, or null if none do.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class HandlingUnitService(IDbContextFactory<AppDbContext> dbContextFactory) : IHandlingUnitService
{
    public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode)
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.HandlingUnits.FirstOrDefaultAsync(x => x.HandlingUnitIdentifier == labelCode && !x.IsDeleted);
    }
}
