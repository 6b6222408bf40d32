/*
 * Renders the document page with bUnit on a test app and drives its allocation dialog as an
 * operator would: it clicks allocation rows, raises scanned text, types into inputs and presses
 * buttons by their label. Each test saves a receipt or a transfer built from the app's seeded
 * data. It then checks the dialog's allocation, the snackbar messages and what the database holds.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.EntityFrameworkCore;
using MudBlazor;
using Server.Client.Dialogs;
using Server.Client.Pages;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Interfaces;

namespace QR.Tests;

public class DocumentPageTests : IAsyncLifetime
{
    private readonly TestApp app = new();
    private IRenderedComponent<MudDialogProvider> dialogs = null!;

    /// <summary>
    /// Open receipt into the warehouse with quantity 0, HU3, a lot and the supplier, so the dialog
    /// starts with nothing filled in.
    /// </summary>
    private Document Receipt() =>
        app.SaveDocument(app.Receipt, null, app.Warehouse, app.EggProduct, 0, null, app.Hu3, app.Lot, finalized: false, supplier: app.Supplier);

    /// <summary>
    /// Open transfer to the grader line with no origin location and no handling unit; the page has
    /// to choose them.
    /// </summary>
    private Document Transfer() =>
        app.SaveDocument(app.Transfer, null, app.GraderLine, app.BoxProduct, 0, null, null, finalized: false);

    /// <summary>
    /// Waits until an allocation row is rendered, so that later finds see the loaded rows.
    /// </summary>
    private IRenderedComponent<DocumentPage> Open(Document document)
    {
        var page = app.Render<DocumentPage>(p => p.Add(x => x.Id, document.Id!.Value));
        page.WaitForAssertion(() => Assert.NotEmpty(page.FindAll(".allocation")));
        return page;
    }

    /// <summary>
    /// Clicks the first row whose text holds the given text, then waits for the dialog's Volume
    /// Destino label before returning the dialog.
    /// </summary>
    private IRenderedComponent<DocumentLineAllocationDetailDialog> EditAllocation(IRenderedComponent<DocumentPage> page, string text = "")
    {
        page.FindAll(".allocation").First(x => x.TextContent.Contains(text)).Click();
        dialogs.WaitForAssertion(() => Assert.Contains("Volume Destino", dialogs.Markup));
        return dialogs.FindComponent<DocumentLineAllocationDetailDialog>();
    }

    private void Click(IRenderedComponent<IComponent> component, string text) =>
        component.FindAll("button").Last(x => x.TextContent.Contains(text)).Click();

    /// <summary>
    /// Raises text input on the layout service through the page's dispatcher; this is the way a
    /// scan reaches the open dialog.
    /// </summary>
    private Task Scan(IRenderedComponent<DocumentPage> page, string text) =>
        page.InvokeAsync(() => app.Get<LayoutService>().RaiseTextInput(text));

    private string[] Snackbars => app.Get<ISnackbar>().ShownSnackbars.Select(x => x.Message).ToArray();

    /// <summary>
    /// Reads the first line's allocation and its lot from a fresh context, so the check sees what
    /// was saved; Single throws if there is more than one.
    /// </summary>
    private DocumentLineAllocation StoredAllocation(Document document)
    {
        using var db = app.Db();
        return db.DocumentLineAllocations.Include(x => x.Lot).Single(x => x.DocumentLineId == document.DocumentLines[0].Id);
    }

    [Fact]
    public async Task Receipt_scanned_gs1_fills_quantity_lot_and_best_before_and_a_product_barcode_is_left_alone()
    {
        var page = Open(Receipt());
        var dialog = EditAllocation(page);

        // A bare product barcode carries no GS1 application identifiers, so the quantity stays 0.
        await Scan(page, "5601234567890");
        Assert.Equal(0, dialog.Instance.DocumentLineAllocation.Quantity);

        // GS1 element string: AI 37 is a count (30), AI 10 is a batch or lot (ABC123), and AI 15
        // is a best-before date written as YYMMDD.
        await Scan(page, "(37)30(10)ABC123(15)270131");

        var allocation = dialog.Instance.DocumentLineAllocation;
        Assert.Equal(30, allocation.Quantity);
        Assert.Equal("ABC123", allocation.Lot!.SupplierLotCode);
        Assert.Equal(new DateTime(2027, 1, 31), allocation.Lot.BestBeforeDate);
    }

    [Fact]
    public async Task Receipt_offers_the_supplier_producer_codes_of_the_product_system_and_adds_one()
    {
        app.Render<MudPopoverProvider>();
        var page = Open(Receipt());
        var dialog = EditAllocation(page);

        // Index 1 is the dialog's second select, the producer code; its list must hold only the
        // supplier's one code.
        dialog.FindAll(".mud-select .mud-input-control")[1].MouseDown();
        dialog.WaitForAssertion(() => Assert.Equal(["2PT1234567"], dialog.FindComponents<MudSelectItem<string>>().Select(x => x.Instance.Value)));

        // The plus button opens the new-code dialog. It refuses a code that does not start with 2
        // and stays open for another try.
        dialog.Find("button:has(.fa-plus)").Click();
        dialogs.WaitForAssertion(() => Assert.Contains("Novo Código de Produtor", dialogs.Markup));
        var codeDialog = dialogs.FindComponent<NewEggProducerCodeDialog>();
        codeDialog.Find("input").Input("3PT1111111");
        Click(codeDialog, "Confirmar");
        Assert.Contains("O código deve começar por 2", codeDialog.Markup);
        codeDialog.Find("input").Input("2PT9999999");
        Click(codeDialog, "Confirmar");

        // The accepted code is set on the lot and stored among the supplier's laying houses, which
        // are loaded here through the service.
        dialog.WaitForAssertion(() => Assert.Equal("2PT9999999", dialog.Instance.DocumentLineAllocation.Lot!.EggProducerCode));
        var supplier = await app.Get<ISupplierService>().FindByIdAsync(app.Supplier.Id!.Value, x => x.SupplierLayingHouses);
        Assert.Contains("2PT9999999", supplier!.SupplierLayingHouses.Select(x => x.EggProducerCode));
    }

    [Fact]
    public async Task Confirm_refuses_what_is_missing_and_saves_a_valid_allocation()
    {
        var document = Receipt();
        var page = Open(document);
        var dialog = EditAllocation(page);

        // Confirm reports one gap at a time: first the empty quantity, then the producer code once
        // the scan has filled the quantity and the lot.
        Click(dialog, "Confirmar");
        Assert.Contains("Quantidade inválida ou vazia", Snackbars);
        await Scan(page, "(37)30(10)ABC123(15)270131");
        Click(dialog, "Confirmar");
        Assert.Contains("Código de Produtor obrigatório", Snackbars);
        dialog.Instance.DocumentLineAllocation.Lot!.EggProducerCode = "2PT1234567";
        dialog.Instance.DocumentLineAllocation.Lot.LayDate = new DateTime(2026, 12, 1);
        await dialog.InvokeAsync(() => Click(dialog, "Confirmar"));

        page.WaitForAssertion(() => Assert.Contains("Documento guardado", Snackbars));
        var stored = StoredAllocation(document);
        Assert.Equal(30, stored.Quantity);
        Assert.Equal(("ABC123", "2PT1234567", new DateTime(2026, 12, 1)), (stored.Lot!.SupplierLotCode, stored.Lot.EggProducerCode, stored.Lot.LayDate));
        Assert.Contains("30 Un", Open(document).Find(".allocation").TextContent);
    }

    [Fact]
    public void Confirm_refuses_an_allocation_without_unit()
    {
        var document = Transfer();
        // The unit is cleared and an origin is set straight in the database, so the gap Confirm
        // has to report is the unit.
        using (var db = app.Db())
        {
            db.DocumentLineAllocations.Single(x => x.DocumentLineId == document.DocumentLines[0].Id).UOMId = null;
            db.Documents.Single(x => x.Id == document.Id).OriginLocationId = app.Warehouse.Id;
            db.SaveChanges();
        }
        var dialog = EditAllocation(Open(document));

        Click(dialog, "Confirmar");

        Assert.Contains("Unidade inválida ou vazia", Snackbars);
    }

    [Fact]
    public void Transfer_takes_its_origin_from_the_location_select_and_its_stock_from_the_stock_search()
    {
        var popovers = app.Render<MudPopoverProvider>();
        var document = Transfer();
        var page = Open(document);

        // The activator opens the origin menu, which lists the warehouse and the line; each item's
        // text is joined from its nodes.
        page.Find(".mud-menu-activator div").Click();
        page.WaitForAssertion(() => Assert.NotEmpty(popovers.FindComponents<MudMenuItem>()));
        Assert.Equal(["Armazém", "Linha 1"], popovers.FindComponents<MudMenuItem>().Select(x => string.Concat(x.Nodes.Select(n => n.TextContent)).Trim()));
        // The colon in the blazor:onclick attribute is escaped so the CSS selector can find the
        // item's click handler.
        popovers.FindComponents<MudMenuItem>().First(x => x.Markup.Contains("Armazém")).Find("[blazor\\:onclick]").Click();
        page.WaitForAssertion(() => Assert.Contains("Centro de Embalagem > Armazém", page.Find(".mud-menu").TextContent));
        using (var db = app.Db())
            Assert.Equal(app.Warehouse.Id, db.Documents.Single(x => x.Id == document.Id).OriginLocationId);

        var dialog = EditAllocation(page);
        // The field opens the stock search with two levels. Picking HU001 fills the origin and
        // destination unit, quantity 100 and unit Un.
        dialog.Find(".mud-field").Click();
        dialogs.WaitForAssertion(() => Assert.Equal(2, dialogs.FindAll(".stock-level").Count));
        dialogs.FindAll(".stock-level").First(x => x.TextContent.Contains("HU001")).Click();

        var allocation = dialog.Instance.DocumentLineAllocation;
        dialog.WaitForAssertion(() => Assert.Equal(app.Hu1.Id, allocation.OriginHandlingUnit?.Id));
        Assert.Equal((app.Hu1.Id, 100m, "Un"), (allocation.DestinationHandlingUnit?.Id, allocation.Quantity, allocation.UOM?.Name));
        Assert.Contains("Armazém / HU001", dialog.Markup);

        // HU001 holds 100, so 200 is refused.
        dialog.Find("input").Input("200");
        Click(dialog, "Confirmar");
        dialog.WaitForAssertion(() => Assert.Contains("Não existe quantidade suficiente em stock", Snackbars));

        // Taking part of the unit (40) drops the destination unit. Taking all 100 again saves the
        // unit itself as the destination.
        dialog.Find("input").Input("40");
        Assert.Null(allocation.DestinationHandlingUnit);
        dialog.Find("input").Input("100");
        Click(dialog, "Confirmar");
        page.WaitForAssertion(() => Assert.Equal((100m, app.Hu1.Id, app.Hu1.Id),
            (StoredAllocation(document).Quantity, StoredAllocation(document).OriginHandlingUnitId, StoredAllocation(document).DestinationHandlingUnitId)));
    }

    /// <summary>
    /// Open transfer of the given quantity out of HU1 at the warehouse to the grader line.
    /// </summary>
    private Document TransferFromHu1(decimal quantity) =>
        app.SaveDocument(app.Transfer, app.Warehouse, app.GraderLine, app.BoxProduct, quantity, app.Hu1, null, finalized: false);

    [Fact]
    public void Cancel_leaves_the_saved_allocation_as_it_was()
    {
        var document = TransferFromHu1(40);
        var page = Open(document);
        var dialog = EditAllocation(page);

        // Cancel drops the edit to 30: the row, the stored quantity and the snackbars all keep
        // their earlier state.
        dialog.Find("input").Input("30");
        Click(dialog, "Cancelar");

        page.WaitForAssertion(() => Assert.Contains("40 Un", page.Find(".allocation").TextContent));
        Assert.DoesNotContain("Documento guardado", Snackbars);
        Assert.Equal(40, StoredAllocation(document).Quantity);
    }

    [Fact]
    public void A_saved_allocation_reopens_and_confirms_while_another_open_document_and_its_own_other_allocation_still_take_their_share()
    {
        // HU1 holds 100. This document takes 40, plus 5 through a second allocation, and another
        // open document takes 50.
        var document = TransferFromHu1(40);
        TransferFromHu1(50);
        using (var db = app.Db())
        {
            db.Add(new DocumentLineAllocation { DocumentLineId = document.DocumentLines[0].Id, ProductId = app.BoxProduct.Id, Quantity = 5, UOMId = app.BoxProduct.UOMId, OriginHandlingUnitId = app.Hu1.Id });
            db.SaveChanges();
        }
        var page = Open(document);

        Click(EditAllocation(page, "40 Un"), "Confirmar");
        page.WaitForAssertion(() => Assert.Contains("Documento guardado", Snackbars));

        // Editing the 40 leaves 100 - 50 - 5 = 45 for it, so 60 is refused, while the unchanged 40
        // was accepted above.
        var dialog = EditAllocation(page, "40 Un");
        dialog.Find("input").Input("60");
        Click(dialog, "Confirmar");
        dialog.WaitForAssertion(() => Assert.Contains("Não existe quantidade suficiente em stock", Snackbars));
        Click(dialog, "Cancelar");
        // Clears the shown snackbars so the next check can require exactly one message.
        app.Get<ISnackbar>().Clear();

        // Editing the 5 leaves 100 - 50 - 40 = 10 for it, so 11 is refused and 10 saves.
        var second = EditAllocation(page, "5 Un");
        second.Find("input").Input("11");
        Click(second, "Confirmar");
        second.WaitForAssertion(() => Assert.Equal(["Não existe quantidade suficiente em stock"], Snackbars));
        second.Find("input").Input("10");
        Click(second, "Confirmar");
        page.WaitForAssertion(() => Assert.Contains("Documento guardado", Snackbars));
    }

    /// <summary>
    /// Renders the dialog provider before each test; EditAllocation looks for dialogs in it.
    /// </summary>
    public Task InitializeAsync()
    {
        dialogs = app.Render<MudDialogProvider>();
        return Task.CompletedTask;
    }

    public async Task DisposeAsync() => await app.DisposeAsync();
}
