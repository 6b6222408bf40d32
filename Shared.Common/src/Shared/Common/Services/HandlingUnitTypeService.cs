/*
 * Returns every handling unit type, deleted ones included, in database order, from a context that
 * is disposed before the list is used.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class HandlingUnitTypeService(IDbContextFactory<AppDbContext> dbContextFactory) : IHandlingUnitTypeService
{
    public async Task<List<HandlingUnitType>> GetAllAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.HandlingUnitTypes.ToListAsync();
    }
}
