/*
 * Finds a product by its GTIN barcode, giving null when none matches.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IProductService
{
    Task<Product?> FindByGtinAsync(string gtin);
}
