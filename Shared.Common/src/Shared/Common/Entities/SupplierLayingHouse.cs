/*
 * One egg producer code that belongs to a supplier, linked by SupplierId.
 */
namespace Shared.Common.Entities;

public class SupplierLayingHouse : BaseDbEntity
{
    public Guid? SupplierId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
}
