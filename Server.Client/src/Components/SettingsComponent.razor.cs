/*
 * Renders a full-size dark overlay with a text box for entering a barcode by hand and a button for
 * the terminal settings. An input binding keeps the typed text in BarcodeText. On every key
 * release, the key event and the current text go to the parent's OnBarcodeKeyDown, which decides
 * what to do with them. The button passes its click on to OnTerminalSettingsClick.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;

namespace Server.Client.Components
{
    public class SettingsComponent : ComponentBase
    {

        #region Parameters

        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; } = new();

        [Parameter, EditorRequired]
        public required EventCallback<(KeyboardEventArgs e, string barcodeText)> OnBarcodeKeyDown { get; set; }

        [Parameter, EditorRequired]
        public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

        #endregion

        #region Injectors


        [Inject]
        private IJSRuntime JSRuntime { get; set; } = null!;


        #endregion

        #region Properties

        /// <summary>
        /// The binding updates this on every input event. This component never clears it.
        /// </summary>
        public string BarcodeText { get; set; } = string.Empty;

        [Inject]
        private IDialogService DialogService { get; set; } = null!;


        #endregion

        #region Methods
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddMultipleAttributes(1, AdditionalAttributes);
            builder.AddAttribute(2, "class", "absolute");
            // Absolute positioning with all offsets at zero, together with z-index 500, makes the
            // panel cover its positioned container and sit above lower-layered content.
            builder.AddAttribute(3, "style", "left:0; top:0; right: 0; bottom: 0; background:#1F2937; z-index: 500; padding: 10px");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "d-flex flex-column gap-4");
            builder.OpenElement(6, "div");
            builder.AddMarkupContent(7, "<label style=\"color: #E5E7EB\">Codigo barras manual</label>\r\n            ");
            builder.OpenElement(8, "input");
            // Bound to keyup rather than keydown. The browser raises input before keyup, so by the
            // time HandleBarcodeKeyDown runs, BarcodeText already includes the character just
            // typed.
            builder.AddAttribute(9, "onkeyup", EventCallback.Factory.Create<KeyboardEventArgs>(this, HandleBarcodeKeyDown));
            builder.AddAttribute(10, "type", "text");
            builder.AddAttribute(11, "style", "width: 100%; border: 1px solid #4B5563; padding: 4px ; background: #4B5563; color: #E5E7EB");
            builder.AddAttribute(12, "value", BindConverter.FormatValue(BarcodeText));
            builder.AddAttribute(13, "oninput", EventCallback.Factory.CreateBinder(this, value => BarcodeText = value, BarcodeText));
            // Marks value as an attribute the user changes through the oninput binding, so the
            // renderer's diff keeps the field's text in step with BarcodeText.
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(14, "\r\n        ");
            builder.OpenElement(15, "div");
            builder.OpenComponent<MudButton>(16);
            builder.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(buttonBuilder =>
            {
                buttonBuilder.AddMarkupContent(19, "Definições de Terminal");
            }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Logs each key and the current text to the console, then hands both to the parent as a
        /// tuple. The parent's handler is awaited, so any exception it throws comes back through
        /// this method.
        /// </summary>
        private async Task HandleBarcodeKeyDown(KeyboardEventArgs e)
        {
            Console.WriteLine("1 HandleBarcodeKeyDown: " + e.Key + ", BarcodeText: " + BarcodeText);
            await OnBarcodeKeyDown.InvokeAsync((e, BarcodeText));
        }
        #endregion
    }
}
