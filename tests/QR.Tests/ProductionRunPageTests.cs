/*
 * Drives the production-run page and the dashboards through bUnit on a real TestApp, acting as an
 * operator would: it raises scanned text through LayoutService, clicks cards and dialog buttons,
 * then reads the markup, snackbar messages, navigation URI and database. xUnit builds a new class
 * instance per test, so each test gets a fresh TestApp. Every test therefore starts with HU001
 * holding 100 and HU002 holding 50 boxes at the warehouse, and a run that needs 200 boxes. The
 * "n/200" markup is the quantity at the grader line against that supply.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Pages;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Models;

namespace QR.Tests;

public class ProductionRunPageTests : IAsyncLifetime
{
    /// <summary>
    /// Owns the services and the temporary database for this one test, and is disposed in
    /// DisposeAsync.
    /// </summary>
    private readonly TestApp app = new();
    /// <summary>
    /// Set only by the OnTerminalSettingsClick cascading callback, so the settings test can see
    /// that the page raised it.
    /// </summary>
    private bool terminalSettingsClicked;

    /// <summary>
    /// Defaults to the seeded run and a terminal "T1" in the seeded series. The cascading values
    /// are supplied by name, so leaving one out shows how the page behaves without it.
    /// </summary>
    private IRenderedComponent<ProductionRunPage> RenderRun(Guid? id = null, TerminalModel? terminal = null) =>
        app.Render<ProductionRunPage>(p => p
            .Add(x => x.Id, id ?? app.Run.Id!.Value)
            .AddCascadingValue("CurrentTerminal", terminal ?? new TerminalModel(new Terminal { Name = "T1", Series = app.Series }))
            .AddCascadingValue("ChangeLoaderVisibility", (Action<bool>)(_ => { }))
            .AddCascadingValue("OnTerminalSettingsClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => terminalSettingsClicked = true)));

    /// <summary>
    /// Raises the text on the renderer's dispatcher, the same way a hardware scan reaches the page,
    /// so the page's handlers run on the render thread.
    /// </summary>
    private Task Scan(IRenderedComponent<ProductionRunPage> page, string text) =>
        page.InvokeAsync(() => app.Get<LayoutService>().RaiseTextInput(text));

    /// <summary>
    /// Messages of every snackbar shown so far, in order, across all rendered components.
    /// </summary>
    private string[] Snackbars => app.Get<ISnackbar>().ShownSnackbars.Select(x => x.Message).ToArray();

    [Fact]
    public void Open_a_run_shows_its_grader_and_packing_centre()
    {
        var page = RenderRun();

        // The grader name appears only after the page has loaded the run, so the test waits for it
        // before checking the packing centre.
        page.WaitForAssertion(() => Assert.Contains("Classificadora 1", page.Markup));
        Assert.Contains("Centro de Embalagem", page.Markup);
    }

    [Theory]
    [InlineData("run", "Erro interno: Produção não encontrada")]
    [InlineData("terminal", "Erro interno: Terminal não definido")]
    [InlineData("series", "Erro interno: Serie não definida")]
    public void Open_a_run_goes_back_when_it_cannot(string missing, string message)
    {
        // For "series" the terminal has no series. For "terminal" this object is built but never
        // passed, because the render below leaves out the CurrentTerminal value altogether.
        var terminal = new TerminalModel(new Terminal { Name = "T1", Series = missing == "series" ? null : app.Series });
        if (missing == "terminal")
            app.Render<ProductionRunPage>(p => p.Add(x => x.Id, app.Run.Id!.Value).AddCascadingValue("ChangeLoaderVisibility", (Action<bool>)(_ => { })));
        else
            RenderRun(missing == "run" ? Guid.NewGuid() : null, terminal);

        // For each missing piece the page shows its error and then navigates back to the list of
        // runs.
        Assert.Contains(message, Snackbars);
        Assert.EndsWith("/scan-terminal/ProductionRuns/", app.Get<NavigationManager>().Uri);
    }

    [Fact]
    public void See_what_the_run_needs_a_card_per_supply_with_what_stands_at_the_grader()
    {
        var page = RenderRun();
        // Nothing has moved to the grader yet: 0 of the 200 needed, shown with the red status
        // class.
        page.WaitForAssertion(() => Assert.Contains("0/200", page.Find(".qty-status--red").TextContent));
        Assert.Contains("Ainda não existem itens movimentados", page.Markup);

        // A finalized transfer of 100 boxes from the warehouse to the grader line, kept in HU001.
        app.SaveDocument(app.Transfer, app.Warehouse, app.GraderLine, app.BoxProduct, 100, app.Hu1, app.Hu1);
        // The document is written straight to the database, so the page is rendered again to load
        // it. The status becomes 100/200 and turns orange.
        page = RenderRun();

        page.WaitForAssertion(() => Assert.Contains("100/200", page.Find(".qty-status--orange").TextContent));
        // The batch column shows the handling unit that holds the stock at the grader.
        Assert.Equal("HU001", page.Find(".line-batch div").TextContent);
    }

    [Fact]
    public async Task Replenish_by_scanning_moves_what_is_available_of_the_unit_to_the_grader()
    {
        // An open (unfinalized) transfer of 30 boxes out of HU001. It does not count at the
        // grader, which is why the page still shows 0/200, but it holds back part of HU001's 100.
        app.SaveDocument(app.Transfer, app.Warehouse, app.GraderLine, app.BoxProduct, 30, app.Hu1, null, finalized: false);
        var page = RenderRun();
        page.WaitForAssertion(() => Assert.Contains("0/200", page.Markup));

        await Scan(page, "HU001");

        // Only what is available moves: 100 in HU001 minus the 30 held by the open transfer gives
        // 70, hence 70/200.
        page.WaitForAssertion(() => Assert.Contains("70/200", page.Markup));
        Assert.Contains("Movimento de entrada realizado com sucesso.", Snackbars);
        using var db = app.Db();
        // Single finds the new transfer because the 30-box draft is not finalized.
        var transfer = db.Documents.Include(x => x.DocumentLines).ThenInclude(x => x.DocumentLineAllocations).Single(x => x.IsFinalized && x.DocumentTypeId == app.Transfer.Id);
        Assert.Equal(70, transfer.DocumentLines[0].DocumentLineAllocations[0].Quantity);
        Assert.Equal((app.Warehouse.Id, app.GraderLine.Id), (transfer.OriginLocationId, transfer.DestinationLocationId));
        Assert.Equal(app.Hu1.Id, transfer.DocumentLines[0].DocumentLineAllocations[0].DestinationHandlingUnitId);
    }

    [Fact]
    public async Task Replenish_by_scanning_refuses_an_unknown_code_and_a_unit_with_no_stock_or_more_than_one()
    {
        // HU002 now holds two stocks, 50 boxes and 10 lot-tracked eggs. HU003 holds nothing.
        app.Receive(app.Hu2, app.EggProduct, 10, lot: app.Lot);
        var page = RenderRun();
        page.WaitForAssertion(() => Assert.Contains("0/200", page.Markup));

        // One code matches nothing, one unit has no stock and one has more than one, so each scan
        // hits a different refusal.
        await Scan(page, "NAOEXISTE123");
        await Scan(page, "HU003");
        await Scan(page, "HU002");

        Assert.Contains("Codigo não encontrado", Snackbars);
        // Loose JSInterop records the call, so the test can check that the page played a sound for
        // the unknown code.
        app.JSInterop.VerifyInvoke("playAudio");
        Assert.Contains("Nenhum stock disponível neste volume HU003", Snackbars);
        Assert.Contains("Mais de um stock disponível neste volume: HU002", Snackbars);
        using var db = app.Db();
        // None of the three refused scans may create a transfer.
        Assert.False(db.Documents.Any(x => x.DocumentTypeId == app.Transfer.Id));
    }

    [Fact]
    public async Task Return_what_is_left_moves_the_quantity_confirmed_back_where_it_came_from()
    {
        // Dialogs need a rendered MudDialogProvider to appear in.
        var dialogs = app.Render<MudDialogProvider>();
        var page = RenderRun();
        page.WaitForAssertion(() => Assert.Contains("0/200", page.Markup));
        await Scan(page, "HU001");
        page.WaitForAssertion(() => Assert.Contains("100/200", page.Markup));

        // HU001 is now at the grader, so scanning it again opens the return dialog. The call is
        // not awaited because it finishes only once the dialog is confirmed.
        _ = Scan(page, "HU001");

        // The dialog offers to send the unit back to the warehouse it came from, the origin of the
        // earlier transfer.
        dialogs.WaitForAssertion(() => Assert.Contains("Destino: Armazém", dialogs.Markup));
        Assert.Contains("Origem: Linha 1", dialogs.Markup);
        dialogs.Find("input").Input("40");
        dialogs.FindAll("button").Single(x => x.TextContent.Contains("Confirmar")).Click();
        // Confirming 40 leaves 100 − 40 = 60 at the grader, and 40 of HU001 arrive back at the
        // warehouse.
        page.WaitForAssertion(() => Assert.Contains("60/200", page.Markup));
        var atWarehouse = await app.Get<Shared.Interfaces.IInventoryService>().GetStockLevelsAsync(
            new() { LocationIds = [app.Warehouse.Id!.Value], HandlingUnitId = app.Hu1.Id });
        Assert.Equal(40, atWarehouse.Single().Quantity);
    }

    [Fact]
    public async Task Return_what_is_left_refuses_a_unit_whose_origin_is_unknown()
    {
        // HU003 reaches the grader line by a receipt with no origin location, so no earlier
        // movement shows where it came from.
        app.Receive(app.Hu3, app.BoxProduct, 30, at: app.GraderLine);
        var page = RenderRun();
        page.WaitForAssertion(() => Assert.Contains("30/200", page.Markup));

        await Scan(page, "HU003");

        // The page refuses the return with this error.
        Assert.Contains("Erro interno - não é possível determinar o local de origem", Snackbars);
    }

    [Fact]
    public async Task Live_on_every_terminal_a_second_page_refreshes_when_the_first_moves_stock_and_a_closed_page_no_longer_listens()
    {
        var first = RenderRun();
        var second = RenderRun();
        second.WaitForAssertion(() => Assert.Contains("0/200", second.Markup));

        // The first page moves HU002's 50 boxes. The second page was never rendered again, so it
        // reaches 50/200 only through the live update.
        await Scan(first, "HU002");

        second.WaitForAssertion(() => Assert.Contains("50/200", second.Markup));

        // Disposing the components closes both pages, so only the reopened page should react to
        // the next scan.
        await app.DisposeComponentsAsync();
        var reopened = RenderRun();
        reopened.WaitForAssertion(() => Assert.Contains("50/200", reopened.Markup));
        // Console.SetOut is process-wide, so the writer is restored in finally even when the wait
        // fails.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            await Scan(reopened, "HU001");
            // 50 already at the grader plus HU001's 100 gives 150/200.
            reopened.WaitForAssertion(() => Assert.Contains("150/200", reopened.Markup));
        }
        finally
        {
            Console.SetOut(console);
        }
        // Assert.Single with an expected value passes only when exactly one output line equals the
        // event name, so a second matching line from a closed page still reacting fails it.
        Assert.Single(output.ToString().Split(Environment.NewLine), "EntityCreatedEvent<Document, Guid>");
    }

    [Fact]
    public void Settings_panel_opens_from_the_gear_takes_a_typed_barcode_and_opens_the_terminal_settings()
    {
        var page = RenderRun();
        page.WaitForAssertion(() => Assert.Contains("0/200", page.Markup));

        // The gear is taken to be the page's last button, and clicking it opens the settings
        // panel.
        page.FindAll("button").Last().Click();
        // The terminal settings button calls the OnTerminalSettingsClick callback given in
        // RenderRun.
        page.FindComponent<SettingsComponent>().FindAll("button").Single(x => x.TextContent.Contains("Definições de Terminal")).Click();
        Assert.True(terminalSettingsClicked);

        var input = page.Find("input");
        input.Input("HU002");
        // A barcode typed into the panel and confirmed with Enter is handled like a scan: HU002's
        // 50 boxes move, and the panel closes.
        input.KeyUp(new KeyboardEventArgs { Key = "Enter", Code = "Enter" });

        page.WaitForAssertion(() => Assert.Contains("50/200", page.Markup));
        Assert.Empty(page.FindComponents<SettingsComponent>());
    }

    [Fact]
    public void Dashboard_lists_the_open_runs_and_the_home_the_active_screens_with_their_counts()
    {
        // The runs list shows the seeded run with its status name, and clicking its card opens
        // that run's page.
        var runs = app.Render<ProductionRuns>();
        runs.WaitForAssertion(() => Assert.Contains("Em curso", runs.Markup));
        runs.FindComponent<ProductionRunCardComponent>().Find(".mud-card").Click();
        Assert.EndsWith($"/ProductionRuns/{app.Run.Id}", app.Get<NavigationManager>().Uri);

        // An open receipt makes "Receção de Ovos" an active screen, alongside the running
        // production run.
        app.SaveDocument(app.Receipt, null, app.Warehouse, app.EggProduct, 0, null, app.Hu3, app.Lot, finalized: false);
        var home = app.Render<Home>();
        // Three cards are expected. Only the two counted below come from this test's data.
        home.WaitForAssertion(() => Assert.Equal(3, home.FindComponents<OperationCardComponent>().Count));
        var counts = home.FindComponents<OperationCardComponent>().ToDictionary(x => x.Instance.Name, x => x.Instance.Count);
        Assert.Equal(1, counts["Produção"]);
        Assert.Equal(1, counts["Receção de Ovos"]);
        home.FindComponents<OperationCardComponent>().Single(x => x.Instance.Name == "Receção de Ovos").Find(".mud-card").Click();
        // The card links to the documents list filtered by the receipt type's code, RM.
        Assert.EndsWith("/Documents?type=RM", app.Get<NavigationManager>().Uri);
    }

    /// <summary>
    /// Nothing to set up: the TestApp is built with the class instance.
    /// </summary>
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// Disposing the TestApp also deletes its database file.
    /// </summary>
    public async Task DisposeAsync() => await app.DisposeAsync();
}
