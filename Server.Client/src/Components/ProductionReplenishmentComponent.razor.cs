/*
 * Shows one replenishment entry as a card. A header shows the item's name and a stock/required
 * figure, coloured by how well stock covers the requirement. Below it comes a list of the entry's
 * lines, each with its name and quantity. When the model has no lines, a fixed empty-state message
 * replaces the list. The colour class comes from GetStatusClass, which compares the same Stock and
 * Quantity the header prints, and every number uses the "0.######" format, which shows up to six
 * decimals with no trailing zeros.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Shared.Common.Models;

namespace Server.Client.Components
{
    public class ProductionReplenishmentComponent : ComponentBase
    {
        /// <summary>
        /// Defines the qty-status colour variants that GetStatusClass chooses among, plus the
        /// layout for the header, the empty state and the line rows. As a plain style element, its
        /// rules reach matching elements across the whole page, not just this card.
        /// </summary>
        private const string Styles =
            "<style>\r\n    .mud-paper {\r\n        background: #374151;\r\n        color: #e5e7eb;\r\n    }\r\n\r\n" +
            "    .mud-card-content {\r\n        padding: 10px;\r\n    }\r\n\r\n" +
            "    .item-header {\r\n        display: flex;\r\n        align-items: center;\r\n        justify-content: space-between;\r\n        font-size: 1.1rem;\r\n        font-weight: 500;\r\n        margin-bottom: 2px;\r\n    }\r\n\r\n" +
            "    .empty-state {\r\n        margin-left: 10px;\r\n        color: #94a3b8;\r\n        font-style: italic;\r\n        margin-top: 4px;\r\n        font-size: 0.95rem;\r\n    }\r\n\r\n" +
            "    .qty-status {\r\n        \r\n    }\r\n\r\n" +
            "    .qty-status--green {\r\n        color: #22c55e;\r\n    }\r\n\r\n" +
            "    .qty-status--orange {\r\n        color: #f59e42;\r\n    }\r\n\r\n" +
            "    .qty-status--red {\r\n        color: #ef4444;\r\n    }\r\n\r\n" +
            "    .line-batch {\r\n        margin-left: 10px;\r\n        display: flex;\r\n        align-items: center;\r\n        justify-content: space-between;\r\n        margin-top: 4px;\r\n    }\r\n\r\n" +
            "    /*d-flex justify-space-between align-center mt-1*/\r\n</style>\r\n\r\n";

        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; } = new();

        [Parameter, EditorRequired]
        public required ProductionReplenishmentModel ProductionReplenishmentModel { get; set; }

        [Inject]
        private IDialogService DialogService { get; set; } = null!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, Styles);
            builder.OpenComponent<MudCard>(1);
            // Caller attributes such as an extra class or style are applied to the card itself.
            builder.AddMultipleAttributes(2, AdditionalAttributes);
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(cardBuilder =>
            {
                cardBuilder.OpenComponent<MudCardContent>(4);
                cardBuilder.AddAttribute(5, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.OpenElement(6, "div");
                    contentBuilder.AddAttribute(7, "class", "item-header");
                    contentBuilder.OpenElement(8, "p");
                    contentBuilder.AddAttribute(9, "class", "m-0");
                    contentBuilder.AddContent(10, ProductionReplenishmentModel.Name);
                    contentBuilder.CloseElement();
                    contentBuilder.AddMarkupContent(11, "\r\n            ");
                    contentBuilder.OpenElement(12, "span");
                    // The base qty-status class is always present. The modifier may be empty,
                    // which leaves a trailing space and no colour.
                    contentBuilder.AddAttribute(13, "class", "qty-status " + GetStatusClass());
                    // For Stock 4 and Quantity 10 this reads "4/10"; for Stock 2.5 and Quantity 3
                    // it reads "2.5/3". Values with more than six decimals are rounded, and the
                    // decimal separator follows the current culture.
                    contentBuilder.AddContent(14, ProductionReplenishmentModel.Stock.ToString("0.######") + "/" + ProductionReplenishmentModel.Quantity.ToString("0.######"));
                    contentBuilder.CloseElement();
                    contentBuilder.CloseElement();
                    contentBuilder.AddMarkupContent(15, "\r\n       \r\n        ");
                    contentBuilder.OpenElement(16, "div");
                    contentBuilder.AddAttribute(17, "class", "ml-1 mt-2");
                    // With no lines, the fixed message takes the place of the rows. The
                    // surrounding div is still rendered, so the card's spacing stays the same.
                    if (ProductionReplenishmentModel.Lines.Count == 0)
                    {
                        contentBuilder.AddMarkupContent(18, "<div class=\"empty-state\">\r\n                    Ainda não existem itens movimentados\r\n                </div>");
                    }
                    else
                    {
                        // Each line becomes one row, in collection order, with its name on the
                        // left and its quantity on the right, both in bold.
                        foreach (var line in ProductionReplenishmentModel.Lines)
                        {
                            contentBuilder.OpenElement(19, "div");
                            contentBuilder.AddAttribute(20, "class", "line-batch");
                            contentBuilder.OpenElement(21, "div");
                            contentBuilder.AddAttribute(22, "style", "font-weight: bold");
                            contentBuilder.AddContent(23, line.Name);
                            contentBuilder.CloseElement();
                            contentBuilder.AddMarkupContent(24, "\r\n\r\n                        ");
                            contentBuilder.OpenElement(25, "div");
                            contentBuilder.AddAttribute(26, "style", "font-weight: bold");
                            contentBuilder.AddContent(27, line.Quantity.ToString("0.######"));
                            contentBuilder.CloseElement();
                            contentBuilder.CloseElement();
                        }
                    }
                    contentBuilder.CloseElement();
                }));
                cardBuilder.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Chooses the colour modifier by comparing stock with the required quantity. A required
        /// quantity of zero returns an empty class, so nothing is coloured whatever the stock.
        /// Otherwise zero stock gives red, stock below the requirement gives orange, and stock at
        /// or above it gives green. For Quantity 10, Stock 0 gives red, Stock 4 gives orange, and
        /// Stock 10 or 12 gives green.
        /// </summary>
        private string GetStatusClass()
        {
            var total = ProductionReplenishmentModel.Quantity;
            var stock = ProductionReplenishmentModel.Stock;

            if (total == 0)
            {
                return "";
            }

            if (stock == 0)
            {
                return "qty-status--red";
            }
            if (stock < total)
            {
                return "qty-status--orange";
            }
            return "qty-status--green";

        }
    }
}
