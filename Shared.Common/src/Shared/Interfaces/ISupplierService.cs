/*
 * Finds a supplier by id with the chosen related data loaded, and saves a supplier.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ISupplierService
{
    Task<Supplier?> FindByIdAsync(Guid id, params Expression<Func<Supplier, object?>>[] includes);
    Task SaveAsync(Supplier supplier);
}
