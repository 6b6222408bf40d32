// Stand-in for CodeBeam's MudExtensions (not served by the registry): only what LocationSelect uses.
namespace MudExtensions;

/// <summary>The context an item template is rendered with.</summary>
public class MudListItemExtended<T>
{
    public T? Value { get; init; }
    public bool IsSelected { get; init; }
}
