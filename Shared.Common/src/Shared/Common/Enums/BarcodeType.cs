namespace Shared.Common.Enums;

public enum BarcodeType
{
    Unknown,
    /// <summary>A plain EAN/UPC/GTIN product barcode.</summary>
    Product,
    /// <summary>
    /// An element string parsed by application identifier.
    /// </summary>
    GS1
}
