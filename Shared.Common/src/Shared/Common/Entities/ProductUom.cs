namespace Shared.Common.Entities;

public class ProductUom : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? UOMId { get; set; }
    public UOM? UOM { get; set; }
    /// <summary>Base units in one of this unit.</summary>
    public decimal ToBaseFactor { get; set; } = 1m;
    public bool AutoPack { get; set; }
}
