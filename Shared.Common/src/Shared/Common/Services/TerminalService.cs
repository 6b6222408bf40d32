/*
 * Lists terminals with their series, and the terminal screens that are active, skipping deleted
 * rows and sorting by name in both cases.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class TerminalService(IDbContextFactory<AppDbContext> dbContextFactory) : ITerminalService
{
    public async Task<List<Terminal>> GetAllAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        // The series is included because the returned terminals are detached once the context is
        // disposed.
        return await db.Terminals.Include(x => x.Series).Where(x => !x.IsDeleted).OrderBy(x => x.Name).ToListAsync();
    }

    public async Task<List<TerminalScreen>> GetActiveScreensAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.TerminalScreens.Where(x => x.IsActive && !x.IsDeleted).OrderBy(x => x.Name).ToListAsync();
    }
}
