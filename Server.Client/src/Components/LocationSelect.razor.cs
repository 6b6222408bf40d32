/*
 * Renders a grouped dropdown for picking a Location by building a MudSelectExtended render tree in
 * code. The caller supplies the options as a map from each parent location to its child locations.
 * Each entry becomes a group with a subheader showing the parent's name, followed by one
 * selectable item per child. Selection is two-way bound: Value flows into the select and changes
 * go back out through ValueChanged, so the shown choice only moves when the parent passes the new
 * value back in. The item template shows a selected item as "parent > name" and any other item by
 * its name alone.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using MudExtensions;
using MudExtensions.Enums;
using Shared.Common.Entities;

namespace Server.Client.Components
{
    public class LocationSelect : ComponentBase
    {
        [Parameter]
        public Location? Value { get; set; }

        [Parameter]
        public EventCallback<Location?> ValueChanged { get; set; }


        [Parameter]
        public bool Modal { get; set; } = true;

        [Parameter]
        public bool Dense { get; set; } = true;

        [Parameter]
        public bool Disabled { get; set; }

        /// <summary>
        /// Keys become group headers and are never selectable themselves; only the locations in
        /// each list become items. When this is null the select renders with no options at all.
        /// </summary>
        [Parameter]
        public Dictionary<Location, List<Location>>? LocationsByParent { get; set; }

        [Parameter]       
        public bool StickyGroups { get; set; } = true;


        private MudSelectExtended<Location?> _select;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudSelectExtended<Location?>>(0);
            builder.AddComponentParameter(1, "Value", Value);
            // The parent's callback is handed through directly. This component keeps no copy of
            // the chosen value, so unless the parent writes it back into Value, the next render
            // shows the old selection.
            builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<Location?>(this, ValueChanged));
            builder.AddComponentParameter(3, "EnableSelectedItemStyle", true);
            builder.AddComponentParameter(4, "ValuePresenter", ValuePresenter.ItemContent);
            builder.AddComponentParameter(5, "AnchorOrigin", Origin.BottomCenter);
            builder.AddComponentParameter(6, "Modal", Modal);
            builder.AddComponentParameter(7, "Dense", Dense);
            builder.AddComponentParameter(8, "Disabled", Disabled);
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(groupsBuilder =>
            {
                if (LocationsByParent != null)
                {
                    // Groups appear in the order the dictionary enumerates them. Sequence numbers
                    // repeat on every pass of the loop and no keys are set, so the renderer pairs
                    // old and new groups and items by position, not by location.
                    foreach (var (parentLocation, locations) in LocationsByParent)
                    {
                        groupsBuilder.OpenComponent<MudSelectItemGroupExtended<Location?>>(10);
                        groupsBuilder.AddComponentParameter(11, "Sticky", StickyGroups);
                        groupsBuilder.AddComponentParameter(12, "Style", "display:none");
                        groupsBuilder.AddAttribute(13, "ChildContent", (RenderFragment)(groupBuilder =>
                        {
                            groupBuilder.OpenComponent<MudListSubheaderExtended<Location?>>(14);
                            groupBuilder.AddComponentParameter(15, "Sticky", StickyGroups);
                            groupBuilder.AddAttribute(16, "ChildContent", (RenderFragment)(headerBuilder =>
                            {
                                headerBuilder.AddContent(17, parentLocation.Name);
                            }));
                            groupBuilder.CloseComponent();

                            foreach (var location in locations)
                            {
                                groupBuilder.OpenComponent<MudSelectItemExtended<Location?>>(18);
                                groupBuilder.AddComponentParameter(19, "Value", location);
                                groupBuilder.AddAttribute(20, "ChildContent", (RenderFragment)(itemBuilder =>
                                {
                                    itemBuilder.AddContent(21, location.Name);
                                }));
                                groupBuilder.CloseComponent();
                            }
                        }));
                        groupsBuilder.CloseComponent();
                    }
                }
            }));
            // The template runs for each list entry. Entries whose Value is null render nothing.
            builder.AddAttribute(22, "ItemTemplate", (RenderFragment<MudListItemExtended<Location?>>)(context => templateBuilder =>
            {
                if (context.Value == null)
                {
                    return;
                }

                // For a selected child "Shelf 3" under parent "Aisle 1" the text reads "Aisle 1 >
                // Shelf 3", with the parent part in a span carrying the selected-group-prefix
                // class. This reads Value.Parent, so a selected location is expected to have its
                // Parent loaded.
                if (context.IsSelected)
                {
                    templateBuilder.OpenComponent<MudText>(23);
                    templateBuilder.AddAttribute(24, "ChildContent", (RenderFragment)(textBuilder =>
                    {
                        textBuilder.OpenElement(25, "span");
                        textBuilder.AddAttribute(26, "class", "selected-group-prefix");
                        textBuilder.AddContent(27, context.Value.Parent.Name);
                        textBuilder.AddContent(28, " > ");
                        textBuilder.CloseElement();
                        textBuilder.AddContent(29, context.Value.Name);
                    }));
                    templateBuilder.CloseComponent();
                    return;
                }

                templateBuilder.OpenComponent<MudText>(30);
                templateBuilder.AddAttribute(31, "ChildContent", (RenderFragment)(textBuilder =>
                {
                    textBuilder.AddContent(32, context.Value.Name);
                }));
                templateBuilder.CloseComponent();
            }));
            // Stores the rendered select instance in _select. The assignment happens during
            // rendering, so the field stays null until the first render has run.
            builder.AddComponentReferenceCapture(33, reference => _select = (MudSelectExtended<Location?>)reference);
            builder.CloseComponent();
        }
    }
}
