/*
 * Reads the company record: the first row the database returns, or null when the table is empty,
 * from a context disposed before the caller uses it.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Data.DbContexts;
using Shared.Interfaces;

namespace Shared.Common.Services;

public class CompanyService(IDbContextFactory<AppDbContext> dbContextFactory) : ICompanyService
{
    public async Task<Company?> GetAsync()
    {
        await using var db = await dbContextFactory.CreateDbContextAsync();
        return await db.Companies.FirstOrDefaultAsync();
    }
}
