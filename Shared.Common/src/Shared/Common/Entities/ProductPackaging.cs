namespace Shared.Common.Entities;

public class ProductPackaging : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Holds ids only, with no navigations, so nothing related loads with it.
    /// </summary>
    public Guid? ProductId { get; set; }
    public Guid? UOMId { get; set; }

    /// <summary>What a select of packagings shows.</summary>
    public override string ToString() => Name;
}
