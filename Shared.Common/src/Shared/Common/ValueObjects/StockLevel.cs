using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

/// <summary>Stock of one product at one location, handling unit, lot and packaging, in the product's base unit.</summary>
public class StockLevel
{
    public required Product Product { get; set; }
    public required Location Location { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public Lot? Lot { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    /// <summary>
    /// The product's base unit, which Quantity and Available are expressed in.
    /// </summary>
    public UOM? UOM { get; set; }
    public decimal Quantity { get; set; }
    /// <summary>Quantity less what documents not yet finalized take from it.</summary>
    public decimal Available { get; set; }
}
