/*
 * Every setter writes straight through to the wrapped allocation, so a page bound to this model
 * changes the entity that DocumentService.SaveAsync later copies back. The constructor builds the
 * unit options once from the product's unit links, keeping only links whose unit is loaded. The
 * selected option is then matched to the allocation's unit by id, so a unit missing from the
 * options shows as no selection. OriginLocation is the only value kept here rather than on the
 * allocation.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>Edits a <see cref="DocumentLineAllocation"/> in place, with the units its product can be counted in.</summary>
public class DocumentLineAllocationModel
{
    private readonly DocumentLineAllocation _allocation;

    public DocumentLineAllocationModel(DocumentLineAllocation allocation)
    {
        _allocation = allocation;
        UomOptions = allocation.Product.ProductUoms
            .Where(x => x.UOM != null)
            .Select(x => new UomOption(x.UOM!, x.ToBaseFactor, x.AutoPack))
            .ToList();
        // Adds the product's base unit first, at factor 1, when no link covers it; a product with
        // no unit links would otherwise offer no option at all.
        if (allocation.Product.UOM != null && UomOptions.All(x => x.Uom.Id != allocation.Product.UOM.Id))
            UomOptions.Insert(0, new UomOption(allocation.Product.UOM, 1m, false));
    }

    public List<UomOption> UomOptions { get; }

    public Product Product => _allocation.Product;
    /// <summary>
    /// Falls back to the loaded product's id when the allocation's foreign key is not set.
    /// </summary>
    public Guid? ProductId => _allocation.ProductId ?? _allocation.Product.Id;

    public decimal Quantity { get => _allocation.Quantity; set => _allocation.Quantity = value; }
    public UOM? UOM { get => _allocation.UOM; set => _allocation.UOM = value; }

    public UomOption? SelectedUomOption
    {
        get => UomOptions.FirstOrDefault(x => x.Uom.Id == UOM?.Id);
        set => UOM = value?.Uom;
    }

    public Lot? Lot { get => _allocation.Lot; set => _allocation.Lot = value; }
    public ProductPackaging? ProductPackaging { get => _allocation.ProductPackaging; set => _allocation.ProductPackaging = value; }
    public HandlingUnit? OriginHandlingUnit { get => _allocation.OriginHandlingUnit; set => _allocation.OriginHandlingUnit = value; }
    public HandlingUnit? DestinationHandlingUnit { get => _allocation.DestinationHandlingUnit; set => _allocation.DestinationHandlingUnit = value; }
    public Location? OriginLocation { get; set; }

    /// <summary>
    /// Joins only the parts that are set, so a location and a lot with no handling unit give
    /// "location / lot".
    /// </summary>
    public string OriginName => string.Join(" / ", new[] { OriginLocation?.Name, OriginHandlingUnit?.HandlingUnitIdentifier, Lot?.Code }
        .Where(x => !string.IsNullOrEmpty(x)));
}
