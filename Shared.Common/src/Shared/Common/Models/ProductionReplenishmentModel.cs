using Shared.Common.ValueObjects;

namespace Shared.Common.Models;

/// <summary>A supply of a production run: what it needs and what stands at the grader's location.</summary>
public class ProductionReplenishmentModel
{
    public string Name { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    /// <summary>
    /// The sum of the line quantities. It can be below or above Quantity.
    /// </summary>
    public decimal Stock { get; set; }
    public List<ProductionReplenishmentLineModel> Lines { get; set; } = new();
}

public class ProductionReplenishmentLineModel
{
    public string Name { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    /// <summary>
    /// The stock level the line came from.
    /// </summary>
    public StockLevel? StockLevel { get; set; }
}
