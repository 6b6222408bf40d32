/*
 * Applies each include expression to the query in turn, then fetches the first entity with the
 * given id, or null when there is none.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;

namespace Shared.Common.Services;

internal static class QueryExtensions
{
    public static Task<T?> FindByIdAsync<T>(this IQueryable<T> query, Guid id, Expression<Func<T, object?>>[] includes)
        where T : BaseDbEntity =>
        includes.Aggregate(query, (current, include) => current.Include(include)).FirstOrDefaultAsync(x => x.Id == id);
}
