/*
 * Checks the inventory service's stock levels and history against documents saved through the test
 * app. Stock moves only with finalized documents and counts in the product's base unit. An open
 * document still holds back what it takes from the available quantity.
 */
using Data.Entities.Enums;
using Shared.Interfaces;

namespace QR.Tests;

public class InventoryServiceTests : IAsyncLifetime
{
    private readonly TestApp app = new();

    private IInventoryService Inventory => app.Get<IInventoryService>();

    [Fact]
    public async Task Stock_sums_the_movements_of_finalized_documents_per_unit_and_location()
    {
        // HU001 starts with 100 in the warehouse, and the finalized transfer moves 30 onto HU003
        // at the line, leaving 70. The open transfer moves none of HU002's 50 but makes all of it
        // unavailable. The positive-and-available call therefore drops HU002, giving 2 of the 3
        // levels.
        app.SaveDocument(app.Transfer, app.Warehouse, app.GraderLine, app.BoxProduct, 30, app.Hu1, app.Hu3);
        app.SaveDocument(app.Transfer, app.Warehouse, app.GraderLine, app.BoxProduct, 50, app.Hu2, app.Hu2, finalized: false);

        var levels = await Inventory.GetStockLevelsAsync(new() { ProductIds = [app.BoxProduct.Id!.Value] });

        var quantities = levels.ToDictionary(x => (x.Location.Name, x.HandlingUnit!.HandlingUnitIdentifier), x => (x.Quantity, x.Available));
        Assert.Equal((70m, 70m), quantities[("Armazém", "HU001")]);
        Assert.Equal((30m, 30m), quantities[("Linha 1", "HU003")]);
        Assert.Equal((50m, 0m), quantities[("Armazém", "HU002")]);
        Assert.Equal(3, levels.Count);
        Assert.Equal(2, (await Inventory.GetStockLevelsAsync(new() { ProductIds = [app.BoxProduct.Id!.Value] }, true, true)).Count);
    }

    [Fact]
    public async Task Quantities_count_in_the_product_base_unit()
    {
        var document = app.SaveDocument(app.Receipt, null, app.Warehouse, app.BoxProduct, 2, null, app.Hu3);
        using (var db = app.Db())
        {
            // Switching the allocation to the box unit makes 2 boxes count as 20 base units, so
            // one box is 10.
            db.DocumentLineAllocations.Single(x => x.DocumentLineId == document.DocumentLines[0].Id).UOMId = app.Box.Id;
            db.SaveChanges();
        }

        var level = (await Inventory.GetStockLevelsAsync(new() { HandlingUnitId = app.Hu3.Id })).Single();

        Assert.Equal(20, level.Quantity);
    }

    [Fact]
    public async Task History_lists_movements_oldest_first_a_transfer_out_before_its_in()
    {
        // HU001's seeded in at the warehouse comes first, then the transfer's out there and its in
        // at the line.
        app.SaveDocument(app.Transfer, app.Warehouse, app.GraderLine, app.BoxProduct, 100, app.Hu1, app.Hu1);

        var history = await Inventory.GetStockHistoryAsync(new() { HandlingUnitId = app.Hu1.Id });

        Assert.Equal(
            [(StockMovementDirection.In, "Armazém"), (StockMovementDirection.Out, "Armazém"), (StockMovementDirection.In, "Linha 1")],
            history.Select(x => (x.Direction, x.Location.Name)));
    }

    public Task InitializeAsync() => Task.CompletedTask;

    public async Task DisposeAsync() => await app.DisposeAsync();
}
