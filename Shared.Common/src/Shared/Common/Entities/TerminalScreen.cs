namespace Shared.Common.Entities;

public class TerminalScreen : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Icon { get; set; } = string.Empty;
    /// <summary>Page the screen opens, relative to the app's base.</summary>
    public string Url { get; set; } = string.Empty;
    /// <summary>
    /// Kept beside Url and DocumentTypeCode as a separate flag.
    /// </summary>
    public bool IsActive { get; set; }
    /// <summary>The document type whose open documents the screen counts; none counts the open production runs.</summary>
    public string? DocumentTypeCode { get; set; }
}
