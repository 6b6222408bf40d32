using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IDocumentService
{
    /// <summary>
    /// Null when no document has this id.
    /// </summary>
    Task<Document?> FindByIdAsync(Guid id);
    Task<List<Document>> GetOpenAsync();
    /// <summary>Saves the document's origin and its allocations, then publishes its update.</summary>
    Task SaveAsync(Document document);
}
