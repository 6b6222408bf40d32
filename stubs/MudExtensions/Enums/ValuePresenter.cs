// Stand-in for CodeBeam's MudExtensions (not served by the registry): only what LocationSelect uses.
namespace MudExtensions.Enums;

public enum ValuePresenter
{
    Text,
    ItemContent
}
