/*
 * Drives a scanning page for one production run: it loads the run from the route Id, computes its
 * pending replenishments, and turns each scanned barcode either into a return of stock to the
 * place it came from or into an intake of a new handling unit into the run. Barcodes arrive two
 * ways, from the Enter key in the settings panel and from text actions raised by the layout
 * service, and both end in ProcessBarcode. After each stock movement the run is reloaded, which
 * recomputes the replenishment list that the next scan is matched against. Document created and
 * updated events from the entity event store also trigger that recomputation, and Dispose removes
 * the layout and event store subscriptions taken during initialization.
 */
using Data.Entities.Enums;
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using QR;
using Server.Client.Components;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;
using System.Linq.Expressions;
using System.Text;
using Shared.Events.Interfaces;
using Shared.Events;
using Server.Client.Dialogs;

namespace Server.Client.Pages
{
    [Route("/ProductionRuns/{Id:guid}")]
    public partial class ProductionRunPage : ComponentBase, IDisposable
    {
        /// <summary>
        /// Route parameter bound from the {Id:guid} segment; it is the key handed to
        /// LoadProductionRunAsync during initialization.
        /// </summary>
        [Parameter] public Guid Id { get; set; }
        /// <summary>
        /// Invoked without a null check, so an ancestor must cascade it; it gets true before
        /// loading and false after.
        /// </summary>
        [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; }
        [CascadingParameter(Name = "OnTerminalSettingsClick")] public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
        /// <summary>
        /// Must carry a Series; OnInitializedAsync leaves the page through GoBack when the terminal
        /// or its series is missing.
        /// </summary>
        [CascadingParameter(Name = "CurrentTerminal")] public required TerminalModel CurrentTerminal { get; set; }

        [Inject] private ProductionReplenishmentService ProductionReplenishmentService { get; set; }

        [Inject] private LayoutService LayoutService { get; set; } = null!;
        [Inject] private ITerminalService TerminalService { get; set; } = null!;
        [Inject] private ISnackbar Snackbar { get; set; } = null!;
        [Inject] private ISeriesService SeriesService { get; set; } = null!;
        [Inject] private IProductService ProductService { get; set; } = null!;
        [Inject] private IPackSpecProductService PackSpecProductService { get; set; } = null!;
        [Inject] private IInventoryService InventoryService { get; set; } = null!;
        [Inject] private IHandlingUnitService HandlingUnitService { get; set; } = null!;
        [Inject] private IEntityEventStore EntityEventStore { get; set; } = null!;

        [Inject] private IProductionRunService ProductionRunService { get; set; } = null!;

        [Inject] IDialogService DialogService { get; set; } = null!;

        /// <summary>
        /// Replaced by a new model on every LoadProductionRunAsync; its Id is the run key for every
        /// intake and return call.
        /// </summary>
        private ProductionRunModel productionRunModel = new();

        [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
        [Inject] private NavigationManager NavigationManager { get; set; } = null!;
        private bool isSettingsOpen = false;
        private bool isLoading = false;

        /// <summary>
        /// ProcessBarcode matches scanned codes against the handling unit identifiers in these
        /// lines, so the list must be recomputed after every movement.
        /// </summary>
        private List<ProductionReplenishmentModel> replenishments = new();
        private string OperationDescription
        {
            get { return "Leia Código do Volume"; }
        }

        /// <summary>
        /// Used by HandleBarcodeKeyDown to clear the typed barcode after a successful scan.
        /// </summary>
        private SettingsComponent? settingsComponent;

        /// <summary>
        /// The delegates are kept in fields so Dispose can unregister the same instances that were
        /// registered.
        /// </summary>
        private Action<EntityCreatedEvent<Document, Guid>>? documentCreatedHandler;
        private Action<EntityUpdatedEvent<Document, Guid>>? documentUpdatedHandler;



        private void GoBack()
        {
            // Volta ao Dashboard preservando a rota do terminal:
            // /scan-terminal/ProductionRuns/{Id} → /scan-terminal/ProductionRuns/
            NavigationManager.NavigateTo($"/scan-terminal/ProductionRuns/", false, false);
        }

        protected override async Task OnInitializedAsync()
        {
            // Both guards run before the loader is shown and before any subscription is taken.
            if(CurrentTerminal == null){
                Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            if(CurrentTerminal.Series == null){
                 Snackbar.Add("Erro interno: Serie não definida", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }


            isLoading = true;

            ChangeLoaderVisibility.Invoke(true);

            // Taken before the load so codes from the bottom bar reach ProcessBarcode; Dispose
            // removes it.
            LayoutService.OnTextInputAction += HandleTextInputAction; // SUBSCRIBE

            await LoadProductionRunAsync(Id);

            // The assignment inside the call stores the exact delegate that is registered, which
            // Dispose needs for UnregisterHandler; any created or updated document recomputes the
            // replenishment list.
            EntityEventStore.RegisterHandler<EntityCreatedEvent<Document, Guid>>(documentCreatedHandler = evt =>
            {
                Console.WriteLine($"EntityCreatedEvent<Document, Guid>");
                RefreshReplenishments();
            });

            EntityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(documentUpdatedHandler = evt =>
            {
                Console.WriteLine($"EntityUpdatedEvent<Document, Guid>");
                RefreshReplenishments();
            });

            isLoading = false;
            ChangeLoaderVisibility.Invoke(false);
        }

        /// <summary>
        /// Returns void to fit the layout event, so the boolean result of ProcessBarcode is dropped
        /// on this path.
        /// </summary>
        private async void HandleTextInputAction(string text)
        {
            // Trata texto de botões na barra inferior.
            await ProcessBarcode(text);
        }

    


        protected async Task LoadProductionRunAsync(Guid id)
        {
            ProductionRun? productionRun = await ProductionRunService.FindByIdAsync(id, ProductionRunUtil.Includes);
            // A missing run shows an error and navigates back, leaving the current model and
            // replenishment list as they were.
            if(productionRun == null){
                Snackbar.Add("Erro interno: Produção não encontrada", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
                return;
            }

            // Rebuilt before recalculating, because CalculateReplenishmentsAsync reads from
            // productionRunModel.
            productionRunModel = new ProductionRunModel(productionRun);
            await RefreshReplenishments();
            StateHasChanged();
        }
        private async Task RefreshReplenishments()
        {
            // Replaces the whole list rather than merging, so lines that are no longer pending
            // vanish from matching.
            replenishments = await ProductionReplenishmentService.CalculateReplenishmentsAsync(productionRunModel);
            StateHasChanged();
        }

        private async Task HandleBarcodeKeyDown((KeyboardEventArgs args, string currentText) parameters)
        {
            // Verifica se a tecla pressionada foi Enter
            if (parameters.args.Code == "Enter" || parameters.args.Key == "Enter")
            {
                string text = parameters.currentText;

                CloseSettings();

                if (await ProcessBarcode(text))
                {
                    settingsComponent.BarcodeText = string.Empty;
                }
            }
        }

        protected void OpenSettings()
        {
            isSettingsOpen = true;
            StateHasChanged();
        }

        protected void CloseSettings()
        {
            isSettingsOpen = false;
            StateHasChanged();
        }

        protected async Task ShowCodeNotFound()
        {
            Snackbar.Add($"Codigo não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            // Plays the error sound through the JavaScript function playAudio, which must exist on
            // the page.
            await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
        }

        /// <summary>
        /// Two-step dispatch: a code matching a unit already in a pending replenishment line is a
        /// return, otherwise it is looked up as a new unit. Example: with lines for units A and B,
        /// scanning B goes to ReturnReplenishment and scanning C goes to TryLoadLocalProduct.
        /// </summary>
        protected async Task<bool> ProcessBarcode(string barcodeText)
        {
            // Diagnostic loop; it only writes each line's identifier to the console and does not
            // affect the result.
            foreach(var rep in replenishments){
                foreach(var line in rep.Lines){
                    Console.WriteLine($"Checking line: {line.StockLevel?.HandlingUnit?.HandlingUnitIdentifier} against barcode: {barcodeText}");
                }
            }

            // ── 1. Volume em reabastecimento pendente? ────────────────────
            var stockLevel = replenishments
                .SelectMany(r => r.Lines)
                .Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
                .Select(l => l.StockLevel)
                .FirstOrDefault(sl => sl.HandlingUnit.HandlingUnitIdentifier == barcodeText);

            // Lines without an identifier are filtered out before comparing; the match is exact,
            // case-sensitive equality, and the first matching line wins if several share a unit.
            if (stockLevel != null)
            {
                return await ReturnReplenishment(stockLevel);
            }

            // ── 2. Volume local? ──────────────────────────────────────────
            return await TryLoadLocalProduct(barcodeText);
        }


        /// <summary>
        /// Intake path: the label code must resolve to a handling unit holding exactly one stock
        /// level with Available above zero, and that level's whole available quantity is added to
        /// the run.
        /// </summary>
        protected async Task<bool> TryLoadLocalProduct(string barcodeText)
        {
            // Disposing the value from BeginBusy at method exit ends the busy state on every
            // return path.
            using var _ = LayoutService.BeginBusy();

            var handlingUnit = await HandlingUnitService.FindByLabelCodeAsync(barcodeText);
            if (handlingUnit == null)
            {
                await ShowCodeNotFound();
                return false;
            }

            var stockLevels = await InventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                HandlingUnitId = handlingUnit.Id
            });

            // Example: levels with 5 and 0 available pass using the 5; levels with 5 and 3 are
            // rejected as ambiguous; all zero is rejected as empty.
            var availableStockLevels = stockLevels.Where(sl => sl.Available > 0).ToList();

            if (availableStockLevels.Count == 0)
            {
                Snackbar.Add($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            if (availableStockLevels.Count > 1)
            {
                Snackbar.Add($"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            var stockLevel = availableStockLevels.First();
            await ProductionRunService.AddReplenishmentAsync(productionRunModel.Id.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Available);

            // Reloading rebuilds the replenishment list, so the added unit is matched as a return
            // on its next scan.
            await LoadProductionRunAsync(productionRunModel.Id.Value);
        
            Snackbar.Add("Movimento de entrada realizado com sucesso.", Severity.Info, c => c.SnackbarVariant = Variant.Filled);

            return true;
        }


        /// <summary>
        /// Return path: finds the location the unit last arrived from, lets the operator confirm a
        /// quantity in ProductionMovementDialog, and records the return against the run.
        /// </summary>
        private async Task<bool> ReturnReplenishment(StockLevel stockLevel)
        {
            using var _ = LayoutService.BeginBusy();

            var stockHistory = await InventoryService.GetStockHistoryAsync(new InventoryFilter
            {
                ProductIds = [stockLevel.Product.Id!.Value],
                HandlingUnitId = stockLevel.HandlingUnit.Id
            });

            // At least two movements are required before an earlier origin can be looked for.
            if (stockHistory.Count <= 1)
            {
                Snackbar.Add($"Erro interno - não é possível determinar o local de origem", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // The last history entry must be at the level's current location; otherwise history
            // and stock level disagree and nothing is moved.
            var stockLevelLocationId = stockHistory.Last().LocationId;
            if(stockLevelLocationId != stockLevel.Location.Id){
                Snackbar.Add($"Erro interno - descrepancia de local de stock", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            StockMovement? stockMovement = null;
            // Procuramos a última entrada que não seja do mesmo local do inventário
            for (int i = stockHistory.Count - 1; i >= 0; i--)
            {
                var item = stockHistory[i];
                // Scanning backwards, the first inbound movement at a location other than the
                // current one is the origin. Example: history In at X, Out, In at P with P
                // current; P's entry is skipped, the Out ignored, and X chosen.
                if(item.Direction == StockMovementDirection.In){
                    stockLevelLocationId = item.LocationId;
                    if(stockLevelLocationId != stockLevel.Location.Id){
                        stockMovement = item;
                        break;
                    }
                }
            }

            if(stockMovement == null){
                Snackbar.Add($"Erro interno - não é possível determinar o local de origem", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            Location originLocation = stockMovement.Location;

            var options = new DialogOptions
            {
                Position = DialogPosition.TopCenter,
                FullWidth = true
            };

            // Origin and destination are reversed relative to the arrival: stock goes from the
            // current location back to originLocation, proposing the full available quantity.
            var dialogParameters = new DialogParameters<ProductionMovementDialog>
            {
                { x => x.Product, stockLevel.Product },
                { x => x.OriginLocation, stockLevel.Location },
                { x => x.DestinationLocation, originLocation },
                { x => x.Quantity, stockLevel.Available },
                { x => x.Cancelable, true }
            };

            var dialog = await DialogService.ShowAsync<ProductionMovementDialog>(null, dialogParameters, options);

            var result = await dialog.Result;

            // Only a decimal result counts as confirmation; a cancel skips the return, yet the
            // method still returns true, so the barcode field is cleared.
            if (result != null && result.Data != null && result.Data is decimal)
            {
                var quantityReturned = (decimal)result.Data;

                // The quantity sent is the one the dialog returned, not stockLevel.Available.
                await ProductionRunService.ReturnReplenishmentAsync(productionRunModel.Id.Value, StockLevelReference.FromStockLevel(stockLevel), quantityReturned, originLocation.Id.Value);
                await LoadProductionRunAsync(productionRunModel.Id.Value);

                Snackbar.Add("Movimento de saida realizado com sucesso.", Severity.Info, c => c.SnackbarVariant = Variant.Filled);
            }
            return true;
        }

        protected async Task<Document?> Save()
        {
            try
            {
                return null;
            }
            catch (Exception ex)
            {
                // Writes message and stack trace to the browser console through console.error.
                await JSRuntime.InvokeVoidAsync("console.error", $"[Save Error] {ex.Message}\n{ex.StackTrace}");

                var sb = new StringBuilder();

                // Collects the message of each exception down the InnerException chain, outermost
                // first, one per line.
                while (ex is not null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                await DialogService.ShowMessageBoxAsync("Erro", $"Erro: {sb}");
                return null;
            }
        }

        protected async Task SaveCurrent()
        {
            Document? doc = await Save();
            if (doc != null)
            {
                await DialogService.ShowMessageBoxAsync("Successo", "Documento Atualizado!");
            }
        }

        public void Dispose()
        {
            // Uses the stored delegate instances so exactly the registrations made during
            // initialization are removed.
            LayoutService.OnTextInputAction -= HandleTextInputAction;
            EntityEventStore.UnregisterHandler(documentCreatedHandler);
            EntityEventStore.UnregisterHandler(documentUpdatedHandler);
        }
    }
}
