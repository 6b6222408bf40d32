/*
 * Header of a document, with its type, optional origin and destination locations, an optional
 * supplier, and the lines it owns. DocumentType is declared non-null but stays null until it is
 * loaded.
 */
namespace Shared.Common.Entities;

public class Document : BaseDbEntity
{
    public Guid? DocumentTypeId { get; set; }
    public DocumentType DocumentType { get; set; } = null!;
    public Guid? OriginLocationId { get; set; }
    public Location? OriginLocation { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Location? DestinationLocation { get; set; }
    public Guid? SupplierId { get; set; }
    public Supplier? Supplier { get; set; }
    /// <summary>Only finalized documents move stock; the others reserve it.</summary>
    public bool IsFinalized { get; set; }
    public List<DocumentLine> DocumentLines { get; set; } = new();
}
