using PolyType;

namespace Shared.Common.Filters;

[GenerateShape]
public partial class InventoryFilter
{
    /// <summary>
    /// Lists, so one query can cover several products or locations.
    /// </summary>
    public List<Guid>? ProductIds { get; set; }
    public List<Guid>? LocationIds { get; set; }
    public Guid? HandlingUnitId { get; set; }
    /// <summary>The allocation being edited: what it takes itself still counts as available to it.</summary>
    public Guid? EditedAllocationId { get; set; }
}
