/*
 * Backs a MudBlazor dialog that edits one allocation of a document line and returns the allocation
 * to the caller on confirm. Initialization wraps the allocation in a model. For outgoing, internal
 * and external documents it then loads stock levels for the line's product at the document's
 * origin location and derives the lot and packaging choices from them; for other documents it
 * builds egg producer codes from the supplier's laying houses. Picking a stock level or changing
 * the quantity fills origin, unit and destination handling unit. On incoming documents, scanned
 * GS1 text forwarded by the parent fills quantity, lot code and best-before date, and Confirm
 * closes only after Validate accepts unit, quantity, lot attributes and available stock.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

using MudBlazor;

using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.Interfaces;
using Shared.Util;

namespace Server.Client.Dialogs;

public partial class DocumentLineAllocationDetailDialog
{
    [Inject]
    private IUOMService? UOMService { get; set; }

    [Inject]
    private ISupplierService? SupplierService { get; set; }

    [Inject]
    private ISequenceCounterService? SequenceCounterService { get; set; }

    [Inject]
    private ISnackbar? Snackbar { get; set; }

    [Inject]
    private ILotService? LotService { get; set; }

    [Inject]
    private IJSRuntime? JSRuntime { get; set; }

    [Inject]
    private IInventoryService InventoryService { get; set; } = default!;
    [Inject]
    private IHandlingUnitTypeService? HandlingUnitTypeService { get; set; }

    [Inject]
    private IHandlingUnitService HandlingUnitService { get; set; } = default!;

    /// <summary>
    /// Cascaded from the hosting MudBlazor dialog; Cancel and Confirm close through it, and Confirm
    /// passes the edited allocation back as the result.
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance? MudDialog { get; set; }

    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    [Inject]
    private ICompanyService? CompanyService { get; set; }
    private HandlingUnitType _palletHandlingUnitType = null!;

    private Company? _company;

    /// <summary>
    /// Baseline for QuantityDifference, set once at the end of OnInitializedAsync to the line's
    /// ordered quantity, or to the allocation's opening quantity when nothing was ordered.
    /// </summary>
    private decimal OriginalQuantity;

    /// <summary>
    /// True for Outgoing, Internal and External operation types; it decides whether stock is loaded
    /// at start, whether AfterQuantityChanged reacts, and whether Validate checks availability.
    /// </summary>
    private bool isSourceStock;

    protected EggProducerCodeValidator EggProducerCodeValidator { get; } = new EggProducerCodeValidator();

    protected DocumentLineAllocationValidator DocumentLineAllocationValidator { get; } = new DocumentLineAllocationValidator();

    protected LotValidator LotValidator { get; } = new LotValidator();

    [Parameter]
    public required Document Document { get; set; }

    [Parameter]
    public required DocumentLine DocumentLine { get; set; }

    [Parameter]
    public required DocumentLineAllocation DocumentLineAllocation { get; set; }

    [Parameter]
    public required List<HandlingUnit> HandlingUnits { get; set; }
    [Parameter]
    public required BarcodeProcessor BarcodeProcessor { get; set; }

    /// <summary>
    /// Supplied by the parent; OnInitializedAsync hands it HandleTextInputAsync so that text the
    /// parent receives is routed into barcode handling here.
    /// </summary>
    [Parameter]
    public Action<Func<string, Task>>? RegisterTextInputHandler { get; set; }

    protected DocumentLineAllocationModel? DocumentLineAllocationModel { get; set; }

    /// <summary>
    /// Lots and ProductPackagings are built from AllStockLevels, and lot and packaging references
    /// are swapped for the matching objects from these lists, so selections point at the same
    /// instances.
    /// </summary>
    protected List<Lot> Lots = new List<Lot>();

    protected List<StockLevel> AllStockLevels = new List<StockLevel>();

    /// <summary>
    /// Example: a baseline of 10 and a current quantity of 7 give 3; raising the quantity above the
    /// baseline gives a negative value.
    /// </summary>
    protected decimal QuantityDifference
    {
        get => OriginalQuantity - DocumentLineAllocation.Quantity;
    }

    private List<string> EggProducerCodes = new List<string>();
    private List<ProductPackaging> ProductPackagings = new List<ProductPackaging>();

    /// <summary>
    /// A non-breaking space stands in for zero so the shown text is never empty; any other value is
    /// printed as is.
    /// </summary>
    private string? QuantityDifferenceStr => QuantityDifference == decimal.Zero ? '\u00A0'.ToString() : QuantityDifference.ToString();

    /// <summary>
    /// Keeps the destination handling unit in step with the quantity: taking the whole content of
    /// the origin unit moves the unit itself, while a partial quantity cannot keep the origin as
    /// destination.
    /// </summary>
    private void AfterQuantityChanged()
    {
        if (!isSourceStock) return;
        if (Document.DocumentType.Code == "EX") return;
        if (DocumentLineAllocationModel == null) return;
        if (DocumentLineAllocationModel?.OriginHandlingUnit == null) return;

        var stockLevel = AllStockLevels.FirstOrDefault(x =>
            x.HandlingUnit?.Id == DocumentLineAllocationModel.OriginHandlingUnit.Id
            && x.Lot?.Id == DocumentLineAllocationModel.Lot?.Id
            && x.ProductPackaging?.Id == DocumentLineAllocationModel.ProductPackaging?.Id
        );
        if (stockLevel == null) return;

        // Stock quantities are in base units and are divided by the selected unit's factor; with
        // no selected unit the null propagates and ?? yields 0. Example: 120 in stock with factor
        // 12 gives 10.
        var quantityInSelectedUnit = stockLevel.Quantity / DocumentLineAllocationModel.SelectedUomOption?.ToBaseFactor ?? 0;

        // The quantity equals everything in the origin unit, e.g. 10 of 10, so the origin becomes
        // the destination unless it already is.
        if (DocumentLineAllocationModel.Quantity == quantityInSelectedUnit)
        {
            if (DocumentLineAllocationModel.OriginHandlingUnit?.Id == DocumentLineAllocationModel.DestinationHandlingUnit?.Id)
                return;

            DocumentLineAllocationModel.DestinationHandlingUnit = DocumentLineAllocationModel.OriginHandlingUnit;
            return;
        }
        // Partial quantity, e.g. 6 of 10: the destination is cleared only if it was the origin,
        // and any other chosen destination is left alone.
        if (DocumentLineAllocationModel.OriginHandlingUnit?.Id == DocumentLineAllocationModel.DestinationHandlingUnit?.Id)
        {
            DocumentLineAllocationModel.DestinationHandlingUnit = null;
        }

    }

    /// <summary>
    /// Opens the full-screen stock search limited to the line's product at the document's origin
    /// location, with the edited allocation's id in the filter; returns null without a model or
    /// origin location, or when the dialog closes without a StockLevel.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel()
    {
        if (DocumentLineAllocationModel == null)
            return null;

        if (Document.OriginLocation == null)
            return null;

        var options = new DialogOptions { FullScreen = true };

        var inventoryFilter = new InventoryFilter
        {
            ProductIds = new List<Guid> { DocumentLineAllocationModel.Product.Id!.Value },
            LocationIds = new List<Guid> { Document.OriginLocation.Id!.Value },
            EditedAllocationId = DocumentLineAllocation.Id,
        };

        var parameters = new DialogParameters<StockLevelSearchDialog>
        {
            { x => x.InventoryFilter, inventoryFilter }
        };

        var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is not DialogResult dialogResult || dialogResult.Data is not StockLevel stockLevel)
            return null;

        return stockLevel;
    }

    /// <summary>
    /// Copies the picked stock level onto the model and proposes a quantity.
    /// </summary>
    protected async Task ChangeStockLevel()
    {
        if (DocumentLineAllocationModel == null)
            return;

        StockLevel? stockLevel = await SearchStockLevel();
        if (stockLevel == null)
            return;

        DocumentLineAllocationModel.OriginLocation = stockLevel.Location;

        // Lot and packaging are resolved by Id against the lists built at start so the model holds
        // those instances; an Id not found in a list yields null.
        DocumentLineAllocationModel.Lot = stockLevel.Lot == null ? null :
        Lots.FirstOrDefault(x => x.Id == stockLevel.Lot.Id);

        DocumentLineAllocationModel.ProductPackaging = stockLevel.ProductPackaging == null ? null :
        ProductPackagings.FirstOrDefault(x => x.Id == stockLevel.ProductPackaging.Id);

        DocumentLineAllocationModel.OriginHandlingUnit = stockLevel.HandlingUnit;
        decimal factor = 1m;
        // Without packaging, the stock level's unit is used with factor 1. With packaging, the
        // product unit matching the packaging's unit supplies both unit and factor, and First
        // throws if the product has no such unit.
        if (DocumentLineAllocationModel.ProductPackaging == null)
        {
            DocumentLineAllocationModel.UOM = stockLevel.UOM;
        }
        else
        {
            var uom = DocumentLineAllocationModel.Product.ProductUoms.First(x => x.UOMId == DocumentLineAllocationModel.ProductPackaging.UOMId);
            DocumentLineAllocationModel.UOM = uom.UOM;
            factor = uom.ToBaseFactor;
        }

        var quantity = stockLevel.Quantity;
        // When the stock sits in a handling unit, that unit's whole content is read; if it holds
        // exactly one stock row, the unit itself becomes the destination and its full quantity is
        // proposed, so the unit moves intact.
        if (stockLevel.HandlingUnit != null)
        {
            var inventoryFilter = new InventoryFilter()
            {
                HandlingUnitId = stockLevel.HandlingUnit.Id,
            };
            var handlingUnitContents = await InventoryService.GetStockLevelsAsync(
                inventoryFilter,
                true, true);

            if (handlingUnitContents.Count == 1)
            {
                Console.WriteLine($"handlingUnitContents[0].Quantity: {handlingUnitContents[0].Quantity}");
                DocumentLineAllocationModel.DestinationHandlingUnit = stockLevel.HandlingUnit;
                quantity = handlingUnitContents[0].Quantity;
            }
        }

        // Converts the base quantity into the chosen unit, e.g. 240 with factor 12 gives 20.
        var value = quantity / factor;

        Console.WriteLine($"factor: {factor}");
        Console.WriteLine($"DocumentLine.OrderedQuantity: {DocumentLine.OrderedQuantity}");
        // The quantity is overwritten only when there is an ordered quantity or a whole unit is
        // being moved; it is capped at the ordered quantity and raised to at least 1. Example: 20
        // with 15 ordered gives 15, and 0.5 gives 1.
        if (DocumentLine.OrderedQuantity > decimal.Zero
            || DocumentLineAllocationModel.DestinationHandlingUnit != null)
        {
            if (DocumentLine.OrderedQuantity > decimal.Zero)
                value = Math.Min(value, DocumentLine.OrderedQuantity);
            value = Math.Max(value, 1);
            DocumentLineAllocationModel.Quantity = value;
        }
    }

    /// <summary>
    /// Re-renders only when the scan changed something; dropped or ignored scans leave the view as
    /// is.
    /// </summary>
    private async Task HandleTextInputAsync(string text)
    {
        if (await TryProcessBarcodeAsync(text))
            StateHasChanged();
    }

    /// <summary>
    /// 0 when idle and 1 while a barcode is being handled; it is an int so Interlocked can swap it
    /// atomically.
    /// </summary>
    private int _isProcessingBarcode;

    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // Exchange returns the previous value, so a scan that arrives while another is in progress
        // is discarded with false rather than queued.
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
            return false;
        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            // Reset in finally so an exception during processing cannot leave the flag at 1 and
            // block later scans.
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// Returns true only when the allocation may have changed. Only incoming documents are handled,
    /// and a barcode that resolved to a product, or that is not GS1 with parsed data, is ignored.
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        try
        {
            if (Document.DocumentType?.OperationType is null)
            {
                Snackbar.Add("OperationType is null", Severity.Error,
                    c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            if (Document.DocumentType.OperationType != OperationType.Incoming)
                return false;

            var result = await BarcodeProcessor.ProcessIncoming(barcodeText, Document.Supplier?.Id);

            if (result.ProductId is not null)
                return false;
            if (result.BarcodeType != BarcodeType.GS1 || result.Gs1Data == null)
                return false;

            // Trade item count takes precedence over variable count, and it fills the quantity
            // only while that is still zero, so a scan never overwrites a typed quantity.
            int? caseCount = result.Gs1Data.TradeItemCount ?? result.Gs1Data.VariableCount;

            if (DocumentLineAllocation.Quantity == decimal.Zero && caseCount is not null && caseCount > 0)
                DocumentLineAllocation.Quantity = caseCount.Value;

            // Without a lot only the quantity can be filled, which still counts as handled.
            if (DocumentLineAllocation.Lot == null) return true;

            if (!string.IsNullOrWhiteSpace(result.Gs1Data.BatchOrLot))
                DocumentLineAllocation.Lot.SupplierLotCode = result.Gs1Data.BatchOrLot;

            // The best-before date is taken only for lots that carry one.
            if (DocumentLineAllocation.Lot.HasBestBeforeDate && result.Gs1Data.BestBeforeDate.HasValue)
                DocumentLineAllocation.Lot.BestBeforeDate = result.Gs1Data.BestBeforeDate;

            return true;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
            Console.WriteLine($"Error processing barcode: {ex.Message}\n{ex.StackTrace}");
            Snackbar.Add($"Erro interno ao ler codigo barras: {ex.Message}", Severity.Error,
                c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
    }

    protected override async Task OnInitializedAsync()
    {
        // If a required parameter is missing, the dialog closes at once with an error.
        if (Document is null || DocumentLine is null || DocumentLineAllocation is null)
        {
            Snackbar.Add("Erro interno", Severity.Error,
                c => c.SnackbarVariant = Variant.Filled);
            MudDialog.Close();
            return;
        }
        RegisterTextInputHandler?.Invoke(HandleTextInputAsync);

        var types = await HandlingUnitTypeService!.GetAllAsync();
        // First throws if no handling unit type has the pallet code.
        _palletHandlingUnitType = types.First(hut => hut.Code == HandlingUnitType.PalletCode);
        _company = await CompanyService!.GetAsync();

        DocumentLineAllocationModel = new DocumentLineAllocationModel(DocumentLineAllocation);

        isSourceStock =
            Document.DocumentType.OperationType == OperationType.Outgoing
            || Document.DocumentType.OperationType == OperationType.Internal
            || Document.DocumentType.OperationType == OperationType.External;

        if (isSourceStock)
        {
            await RefreshAllStockLevels();
            await RefreshLots();
            await RefreshProductPackagings();

            // A lot without an Id is dropped. A lot with an Id is replaced by the instance from
            // Lots, and becomes null when no stock level carries that lot.
            if (DocumentLineAllocation.Lot is not null)
            {
                if (DocumentLineAllocation.Lot.Id == null)
                {
                    DocumentLineAllocation.Lot = null;
                }
            }

            if (DocumentLineAllocation.Lot is not null)
            {
                Console.WriteLine($"DocumentLineAllocation.Lot.Id: {DocumentLineAllocation.Lot.Id}");
                foreach (var availableLot in Lots)
                {
                    Console.WriteLine($"availableLot.Id: {availableLot.Id}");
                }

                DocumentLineAllocation.Lot = Lots.FirstOrDefault(x => x.Id == DocumentLineAllocation.Lot.Id);

            }

            // The same replacement by Id is applied to the packaging, against ProductPackagings.
            if (DocumentLineAllocation.ProductPackaging is not null)
            {
                DocumentLineAllocation.ProductPackaging = ProductPackagings.FirstOrDefault(x => x.Id == DocumentLineAllocation.ProductPackaging.Id);
            }
        }
        else
        {
            RefreshEggProducerCodes();
        }

        // Fixes the baseline once; later quantity edits do not move it.
        OriginalQuantity = DocumentLine.OrderedQuantity == decimal.Zero
            ? DocumentLineAllocation.Quantity : DocumentLine.OrderedQuantity;

        StateHasChanged();

    }


    /// <summary>
    /// Needs a product id and an origin location, and throws through the ! operators when either is
    /// missing; the edited allocation's id is passed in the filter.
    /// </summary>
    private async Task RefreshAllStockLevels()
    {
        var inventoryFilter = new InventoryFilter
        {
            ProductIds = new List<Guid> { DocumentLineAllocationModel.ProductId!.Value },
            LocationIds = new List<Guid> { Document.OriginLocation!.Id!.Value },
            EditedAllocationId = DocumentLineAllocation.Id,
        };
        AllStockLevels = await
            InventoryService.GetStockLevelsAsync(
            inventoryFilter,
            true,
            true);
    }

    private async Task RefreshLots()
    {
        // DistinctBy keeps the first lot seen for each Id, and rows without a lot contribute
        // nothing; packagings below are reduced the same way.
        Lots = AllStockLevels.Where(x => x.Lot is not null)
                                         .Select(x => x.Lot!)
                                         .DistinctBy(x => x.Id)
                                         .ToList();
    }

    private async Task RefreshProductPackagings()
    {
        ProductPackagings = AllStockLevels.Where(x => x.ProductPackaging is not null)
                                    .Select(x => x.ProductPackaging!)
                                    .DistinctBy(x => x.Id)
                                    .ToList();
    }

    /// <summary>
    /// Collects usable laying-house codes only for products with stock tracking code "lot", on
    /// non-outgoing documents, whose lot needs an egg producer code. It keeps only codes that pass
    /// the validator and start with the production system code, e.g. a code of 2 keeps only codes
    /// beginning with "2". Codes are appended, so the list grows if this runs again.
    /// </summary>
    private void RefreshEggProducerCodes()
    {
        if (DocumentLineAllocation.Product.StockTrackingType.Code == "lot"
            && Document.DocumentType.OperationType != OperationType.Outgoing
            && DocumentLineAllocation.Lot.EggProducerCodeRequirement != PropertyRequirement.NotApplicable
        )
        {
            if (DocumentLineAllocation.Product.EggProductionSystem != null)
            {
                var productEggProductionSystem = DocumentLineAllocation.Product.EggProductionSystem;
                foreach (var supplierLayingHouse in Document.Supplier?.SupplierLayingHouses ?? new List<SupplierLayingHouse>())
                {
                    var eggProducerCode = supplierLayingHouse.EggProducerCode;
                    if (EggProducerCodeValidator.Validate(eggProducerCode) == false)
                        continue;

                    if (productEggProductionSystem.Code.ToString() != eggProducerCode.Substring(0, 1))
                    {
                        continue;
                    }
                    EggProducerCodes.Add(supplierLayingHouse.EggProducerCode);
                }
            }
        }
    }

    /// <summary>
    /// Returns the code entered in the new-code dialog for the given production system, or null
    /// when the dialog is cancelled or returns no string.
    /// </summary>
    private async Task<string?> ShowEggProducerCodeDialog(EggProductionSystem eggProductionSystem)
    {
        var options = new DialogOptions { Position = DialogPosition.TopCenter };
        var parameters = new DialogParameters<NewEggProducerCodeDialog>
        {
            { x => x.EggProductionSystem, eggProductionSystem }
        };

        var dialog = await DialogService.ShowAsync<NewEggProducerCodeDialog>(null, parameters, options);
        var result = await dialog.Result;

        if (result is not DialogResult dialogResult || dialogResult.Data is not string eggProducerCode)
            return null;

        return eggProducerCode;
    }

    private void SetQuantity(decimal quantity)
    {
        DocumentLineAllocation.Quantity = quantity;
        StateHasChanged();
    }

    /// <summary>
    /// Adds a signed step and never goes below zero, e.g. 2 with -5 gives 0.
    /// </summary>
    private void AdjustQuantity(decimal quantity)
    {
        DocumentLineAllocation.Quantity =
            Math.Max(DocumentLineAllocation.Quantity + quantity, 0);
        StateHasChanged();
    }

    /// <summary>
    /// Saves a new laying house on the supplier, mirrors it on the document's supplier and sets it
    /// as the lot's egg producer code. It does nothing when there are no laying houses, lot,
    /// production system or entered code.
    /// </summary>
    private async Task AddSupplierLayingHouse()
    {
        StateHasChanged();
        if (Document.Supplier?.SupplierLayingHouses == null)
            return;
        if (DocumentLineAllocation.Lot == null)
            return;
        if (DocumentLineAllocation.Product?.EggProductionSystem == null)
            return;

        var eggProducerCode = await ShowEggProducerCodeDialog(DocumentLineAllocation.Product.EggProductionSystem);
        if (eggProducerCode == null)
            return;

        try
        {
            var supplierLayingHouse = new SupplierLayingHouse
            {
                SupplierId = Document.Supplier.Id,
                EggProducerCode = eggProducerCode
            };
            // The supplier is reloaded with its includes and saved, and the local copies change
            // only after the save succeeds, so a failure leaves them untouched.
            var supplier = await SupplierService!.FindByIdAsync(Document.Supplier.Id!.Value, SupplierUtil.Includes);
            supplier!.SupplierLayingHouses.Add(supplierLayingHouse);
            await SupplierService.SaveAsync(supplier);

            Document.Supplier.SupplierLayingHouses.Add(supplierLayingHouse);
            DocumentLineAllocation.Lot.EggProducerCode = eggProducerCode;
        }
        catch (Exception ex)
        {
            Snackbar.Add($"Erro ao adicionar código de produtor: {ex.Message}", Severity.Error,
                    c => c.SnackbarVariant = Variant.Filled);
            return;
        }
        StateHasChanged();
    }

    private void Cancel()
    {
        MudDialog!.Close();
    }

    /// <summary>
    /// Checks run in order, and the first one that fails shows its message and returns false.
    /// </summary>
    private bool Validate()
    {

        if (DocumentLineAllocation.UOM == null)
        {
            Snackbar.Add("Unidade inválida ou vazia", Severity.Error,
                    c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        if (DocumentLineAllocation.Quantity <= decimal.Zero)
        {
            Snackbar.Add("Quantidade inválida ou vazia", Severity.Error,
                    c => c.SnackbarVariant = Variant.Filled);
            return false;
        }
        if (DocumentLineAllocation.Lot != null)
        {
            var result = LotValidator.ValidateAttributes(DocumentLineAllocation.Lot);
            if (result.IsValid == false)
            {
                Snackbar.Add(result.Reason, Severity.Error,
                        c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }

        // Stock rows that match origin unit, lot and packaging by Id, with null matching null.
        var matchingStockLevels = AllStockLevels
        .Where(x => x.HandlingUnit?.Id == DocumentLineAllocation.OriginHandlingUnit?.Id
                    && x.Lot?.Id == DocumentLineAllocation.Lot?.Id
                    && x.ProductPackaging?.Id == DocumentLineAllocation.ProductPackaging?.Id);

        if (isSourceStock)
        {
            var availableQuantity = matchingStockLevels.Sum(x => x.Available);

            // The available base quantity is converted into the selected unit; with no selected
            // unit it counts as 0, so any positive quantity fails. Example: 60 available with
            // factor 12 gives 5, so 6 is refused.
            if ((availableQuantity / DocumentLineAllocationModel?.SelectedUomOption?.ToBaseFactor ?? 0) < DocumentLineAllocation.Quantity)
            {
                Snackbar.Add("Não existe quantidade suficiente em stock", Severity.Error,
                        c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }

        return true;
    }

    private void Confirm()
    {
        // The allocation object itself becomes the dialog result, and only after Validate passes.
        if (!Validate())
            return;
        MudDialog!.Close(DialogResult.Ok(DocumentLineAllocation));
    }


}
