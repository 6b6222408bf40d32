/*
 * Summarises one production run in a compact card. A top row shows a shortened run id and a chip
 * in the run status's own colour, labelled with the status name. Beneath it, one line shows the
 * packing centre location of the run's egg grader and another shows the grader's name, each behind
 * an icon. A missing status, grader or location renders as empty text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Shared.Common.Entities;

namespace Server.Client.Components
{
    public class ProductionRunCardComponent : ComponentBase
    {
        /// <summary>
        /// Emitted as a plain style element before the card. Its rules apply to matching elements
        /// anywhere on the page while the card is shown.
        /// </summary>
        private const string Styles =
            "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n\t    color: #e5e7eb;\r\n    }\r\n\r\n" +
            "    .mud-card-content {\r\n        padding: 10px;\r\n        font-size: 1rem;\r\n    }\r\n\r\n</style>\r\n\r\n";

        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; } = new();

        [Parameter, EditorRequired]
        public required ProductionRun ProductionRun { get; set; }


        [Inject]
        private IDialogService DialogService { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, Styles);
            builder.OpenComponent<MudCard>(1);
            builder.AddMultipleAttributes(2, AdditionalAttributes);
            builder.AddComponentParameter(3, "Elevation", 0);
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(cardBuilder =>
            {
                cardBuilder.OpenComponent<MudCardContent>(5);
                cardBuilder.AddAttribute(6, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.OpenElement(7, "div");
                    contentBuilder.AddAttribute(8, "class", "d-flex flex-grow-1 justify-space-between mb-1");
                    contentBuilder.OpenComponent<MudText>(9);
                    contentBuilder.AddAttribute(10, "ChildContent", (RenderFragment)(textBuilder =>
                    {
                        // Shows only the first ten characters of the id's text form, so anything
                        // after that is cut off. A null Id renders nothing.
                        textBuilder.AddContent(11, ProductionRun.Id?.ToString().Substring(0, 10));
                    }));
                    contentBuilder.CloseComponent();
                    contentBuilder.AddMarkupContent(12, "\r\n            ");
                    contentBuilder.OpenComponent<MudChip<string>>(13);
                    contentBuilder.AddComponentParameter(14, "Size", Size.Small);
                    // The status colour goes straight into the inline style, so it needs to be a
                    // CSS colour value. With no status the declaration is left empty and the
                    // browser ignores it, so the chip keeps its default background under white
                    // text.
                    contentBuilder.AddComponentParameter(15, "Style", "height: 20px; margin:0; background-color: " + ProductionRun.ProductionRunStatus?.Color + "; color: white");
                    contentBuilder.AddAttribute(16, "ChildContent", (RenderFragment)(chipBuilder =>
                    {
                        chipBuilder.AddContent(17, ProductionRun.ProductionRunStatus?.Name);
                    }));
                    contentBuilder.CloseComponent();
                    contentBuilder.CloseElement();
                    contentBuilder.AddMarkupContent(18, "\r\n\r\n        ");
                    contentBuilder.OpenElement(19, "div");
                    // The break-all setting lets long location and grader names wrap at any
                    // character instead of overflowing the card.
                    contentBuilder.AddAttribute(20, "style", "word-break: break-all;");
                    contentBuilder.AddAttribute(21, "class", "mb-1");
                    contentBuilder.AddMarkupContent(22, "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ");
                    // Follows the chain from run to grader to the grader's packing centre
                    // location. If any step is null, the line shows only the icon.
                    contentBuilder.AddContent(23, ProductionRun.EggGrader?.PackingCenterLocation?.Name);
                    contentBuilder.CloseElement();
                    contentBuilder.AddMarkupContent(24, "\r\n        ");
                    contentBuilder.OpenElement(25, "div");
                    contentBuilder.AddAttribute(26, "style", "word-break: break-all;");
                    contentBuilder.AddMarkupContent(27, "<i class=\"fa-sharp fa-light fa-conveyor-belt-arm mr-1\"></i> ");
                    contentBuilder.AddContent(28, ProductionRun.EggGrader?.Name);
                    contentBuilder.CloseElement();
                }));
                cardBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
