/*
 * A supplier and its laying houses. PolyType generates its shape, which requires the class to be
 * partial.
 */
using PolyType;

namespace Shared.Common.Entities;

[GenerateShape]
public partial class Supplier : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public List<SupplierLayingHouse> SupplierLayingHouses { get; set; } = new();
}
