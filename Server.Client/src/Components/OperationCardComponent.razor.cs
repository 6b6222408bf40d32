/*
 * Draws a dashboard tile for one operation. It is a flat, square-cornered MudCard holding an icon
 * and the operation's name, with a badge over the top-right corner showing a count. Name, Icon and
 * Count are required parameters, and any other attributes the caller sets are passed on to the
 * card. An inline style block sets the colours and padding of the card, its content and the badge,
 * and adjusts where the badge sits.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace Server.Client.Components
{
    public class OperationCardComponent : ComponentBase
    {
        /// <summary>
        /// Emitted as a plain style element before the card on every render. Its selectors are not
        /// scoped to this component, so while a tile is on the page the rules apply to every
        /// matching paper, card content and badge element anywhere on that page.
        /// </summary>
        private const string Styles =
            "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n\t    color: #e5e7eb;\r\n    }\r\n\r\n" +
            "    .mud-card-content {\r\n        padding: 22px;\r\n        font-size: 1rem;\r\n    }\r\n\r\n" +
            "    .mud-card-content p {\r\n        margin: 0;\r\n    }\r\n" +
            "    .mud-badge {\r\n        border-radius: 17px;\r\n        font-size: 1rem;\r\n        height: 34px;\r\n        min-width: 34px;\r\n        padding: 4px 6px;\r\n     \r\n    }\r\n\r\n" +
            "    .mud-badge.mud-theme-primary {\r\n        background-color: #1F2937 !important;\r\n    }\r\n\r\n\r\n\r\n" +
            "    .mud-badge.mud-badge-top.center.mud-badge-overlap {\r\n        bottom: calc(100% - 35px);\r\n    }\r\n\r\n" +
            "    .mud-badge.mud-badge-top.right.mud-badge-overlap {\r\n        bottom: calc(100% - 45px);\r\n        left: calc(100% - 45px);\r\n    }\r\n</style>\r\n\r\n\r\n";

        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; } = new();

        [Parameter, EditorRequired]
        public required string Name { get; set; }

        [Parameter, EditorRequired]
        public required string Icon { get; set; }

        [Parameter, EditorRequired]
        public required int Count { get; set; }

        [Inject]
        private IDialogService DialogService { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, Styles);
            builder.OpenComponent<MudCard>(1);
            // Captured attributes are added before Elevation and Class. On a duplicate name the
            // later value wins, so a caller cannot change these two through extra attributes.
            builder.AddMultipleAttributes(2, AdditionalAttributes);
            builder.AddComponentParameter(3, "Elevation", 0);
            builder.AddComponentParameter(4, "Class", "rounded-0 d-flex flex-grow-1");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(cardBuilder =>
            {
                cardBuilder.OpenComponent<MudBadge>(6);
                cardBuilder.AddComponentParameter(7, "Color", Color.Primary);
                cardBuilder.AddComponentParameter(8, "Content", Count);
                // TopRight origin with Overlap places the count over the card's own corner rather
                // than outside it. The overlap rules in the style block then shift it further
                // inward.
                cardBuilder.AddComponentParameter(9, "Origin", Origin.TopRight);
                cardBuilder.AddComponentParameter(10, "Overlap", true);
                cardBuilder.AddAttribute(11, "ChildContent", (RenderFragment)(badgeBuilder =>
                {
                    badgeBuilder.OpenComponent<MudCardContent>(12);
                    badgeBuilder.AddComponentParameter(13, "Class", "d-flex flex-column justify-center text-center flex-grow-1");
                    badgeBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(contentBuilder =>
                    {
                        contentBuilder.OpenElement(15, "i");
                        // Icon is appended as a class name. For Icon "fa-box" the class becomes
                        // "fa-sharp fa-light fa-box mb-4", so the value has to be a single icon
                        // class or a space-separated list of classes.
                        contentBuilder.AddAttribute(16, "class", "fa-sharp fa-light " + Icon + " mb-4");
                        contentBuilder.AddAttribute(17, "style", "font-size: 3rem");
                        contentBuilder.CloseElement();
                        contentBuilder.AddMarkupContent(18, "\r\n           ");
                        contentBuilder.OpenElement(19, "p");
                        contentBuilder.AddContent(20, Name);
                        contentBuilder.CloseElement();
                    }));
                    badgeBuilder.CloseComponent();
                }));
                cardBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
