/*
 * A document type, given by a code and a name, with its OperationType.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class DocumentType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public OperationType OperationType { get; set; }
}
