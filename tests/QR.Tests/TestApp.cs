/*
 * Builds the program's scan-terminal services on a file-backed SQLite database, migrates it, and
 * seeds one linked set of entities. The entity properties are created first with fresh Guids. The
 * constructor then links them by id, inserts them in a single save, and puts two handling units of
 * boxes at the warehouse. Tests read these same objects back as fixtures, and SaveDocument or
 * Receive add stock by writing one-line documents through a new context each time. Disposal
 * releases the services and pooled connections before deleting the database file.
 */
using Bunit;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using Server.Client;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Data.DbContexts;

namespace QR.Tests;

/// <summary>The program's own services on a SQLite database migrated through the chain, with the data the pages expect.</summary>
public sealed class TestApp : BunitContext
{
    /// <summary>
    /// A new file name per instance, so tests never share a database and each one starts from a
    /// freshly migrated schema.
    /// </summary>
    private readonly string _databasePath = Path.Combine(Path.GetTempPath(), $"scan-terminal-test-{Guid.NewGuid():N}.db");

    public TestApp()
    {
        // The program's registration reads the connection string from ConnectionStrings:Sqlite,
        // pointed here at the temporary file.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["ConnectionStrings:Sqlite"] = $"Data Source={_databasePath}" })
            .Build();
        Services.AddScanTerminal(configuration);
        // In Loose mode, JS calls the test did not set up return defaults instead of throwing,
        // while still being recorded for VerifyInvoke.
        JSInterop.Mode = JSRuntimeMode.Loose;
        // Both locations sit under the packing centre, which is how the run page can name the
        // centre from the grader line.
        Warehouse.ParentId = GraderLine.ParentId = Centre.Id;
        BoxProduct.UOMId = EggProduct.UOMId = Unit.Id;
        BoxProduct.StockTrackingTypeId = Untracked.Id;
        // One box is 10 of the base unit. Quantities elsewhere stay in the base unit.
        BoxProduct.ProductUoms.Add(new ProductUom { UOMId = Box.Id, ToBaseFactor = 10, AutoPack = true });
        EggProduct.StockTrackingTypeId = LotTracked.Id;
        EggProduct.EggProductionSystemId = Barn;
        Grader.PackingCenterLocationId = Centre.Id;
        // The grader works at the grader line and belongs to the centre. Stock at GraderLine is
        // what the run page counts.
        Grader.LocationId = GraderLine.Id;
        Run.EggGraderId = Grader.Id;
        Run.ProductionRunStatusId = Running.Id;
        // The single supply of 200 boxes is the "/200" shown on the run page.
        Run.ProductionRunSupplies.Add(new ProductionRunSupply { ProductId = BoxProduct.Id, Quantity = 200 });
        Supplier.SupplierLayingHouses.AddRange(new[] { "2PT1234567", "3PT7654321", "XX" }.Select(x => new SupplierLayingHouse { EggProducerCode = x }));
        Lot.ProductId = EggProduct.Id;
        (Lot.EggProducerCodeRequirement, Lot.LayDateRequirement, Lot.BestBeforeDateRequirement, Lot.ProductionDateRequirement) =
            (PropertyRequirement.Required, PropertyRequirement.Required, PropertyRequirement.Optional, PropertyRequirement.NotApplicable);
        Terminal.SeriesId = Series.Id;

        // The schema comes from the migrations and not from EnsureCreated, so the migration chain
        // is what the tests exercise.
        using var db = Db();
        db.Database.Migrate();
        // All ids are set in advance, so the links made above hold once the entities are saved
        // together.
        db.AddRange(Untracked, LotTracked, Centre, Warehouse, GraderLine, Unit, Box, BoxProduct, EggProduct, Transfer, Receipt, Hu1, Hu2, Hu3, Grader, Running,
            Run, Supplier, Lot, Series, Terminal);
        db.SaveChanges();
        // Stock the tests start from: HU001 holds 100 and HU002 holds 50 boxes, both at the
        // warehouse.
        Receive(Hu1, BoxProduct, 100);
        Receive(Hu2, BoxProduct, 50);
    }

    public static readonly Guid PalletType = new("00000000-0000-0000-0000-0000000000a1");
    public static readonly Guid Barn = new("00000000-0000-0000-0000-00000000e902");

    /// <summary>
    /// Getter-only, so every access returns the same instance. The ids are new per TestApp.
    /// </summary>
    public Location Centre { get; } = new() { Id = Guid.NewGuid(), Name = "Centro de Embalagem" };
    public Location Warehouse { get; } = new() { Id = Guid.NewGuid(), Name = "Armazém" };
    public Location GraderLine { get; } = new() { Id = Guid.NewGuid(), Name = "Linha 1" };
    public UOM Unit { get; } = new() { Id = Guid.NewGuid(), Name = "Un" };
    public UOM Box { get; } = new() { Id = Guid.NewGuid(), Name = "Cx" };
    public StockTrackingType Untracked { get; } = new() { Id = Guid.NewGuid(), Code = "none" };
    public StockTrackingType LotTracked { get; } = new() { Id = Guid.NewGuid(), Code = "lot" };
    public Product BoxProduct { get; } = new() { Id = Guid.NewGuid(), Name = "Caixa 30 ovos" };
    public Product EggProduct { get; } = new() { Id = Guid.NewGuid(), Name = "Ovo Solo", Gtin = "5601234567890" };
    public DocumentType Transfer { get; } = new() { Id = Guid.NewGuid(), Code = "TI", Name = "Transferência Interna", OperationType = OperationType.Internal };
    public DocumentType Receipt { get; } = new() { Id = Guid.NewGuid(), Code = "RM", Name = "Receção de Ovos", OperationType = OperationType.Incoming };
    public HandlingUnit Hu1 { get; } = new() { Id = Guid.NewGuid(), HandlingUnitIdentifier = "HU001", HandlingUnitTypeId = PalletType };
    public HandlingUnit Hu2 { get; } = new() { Id = Guid.NewGuid(), HandlingUnitIdentifier = "HU002", HandlingUnitTypeId = PalletType };
    public HandlingUnit Hu3 { get; } = new() { Id = Guid.NewGuid(), HandlingUnitIdentifier = "HU003", HandlingUnitTypeId = PalletType };
    public EggGrader Grader { get; } = new() { Id = Guid.NewGuid(), Name = "Classificadora 1" };
    public ProductionRunStatus Running { get; } = new() { Id = Guid.NewGuid(), Name = "Em curso", Color = "#22c55e" };
    public ProductionRun Run { get; } = new() { Id = Guid.NewGuid() };
    public Supplier Supplier { get; } = new() { Id = Guid.NewGuid(), Name = "Quinta do Ovo" };
    public Lot Lot { get; } = new() { Id = Guid.NewGuid(), Code = "L-001" };
    public Series Series { get; } = new() { Id = Guid.NewGuid(), Code = "A" };
    public Terminal Terminal { get; } = new() { Id = Guid.NewGuid(), Name = "Terminal 1" };

    /// <summary>
    /// Each call opens a new context from the program's factory, and the caller disposes it.
    /// </summary>
    public AppDbContext Db() => Services.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContext();

    /// <summary>
    /// Resolves from the same container the rendered components use, so tests see the pages' own
    /// service instances.
    /// </summary>
    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>A finalized document that brings the quantity into the handling unit, at the warehouse unless told.</summary>
    public Document Receive(HandlingUnit handlingUnit, Product product, decimal quantity, Location? at = null, Lot? lot = null, bool finalized = true) =>
        SaveDocument(Receipt, null, at ?? Warehouse, product, quantity, null, handlingUnit, lot, finalized);

    /// <summary>
    /// Writes a document with one line and one allocation carrying the same quantity, in the
    /// product's base UOM, and saves it in its own context. For example, Receive(Hu1, BoxProduct,
    /// 100) saves a finalized receipt with no origin, destination Warehouse, and 100 allocated into
    /// HU001. A document left unfinalized is saved the same way but stays open.
    /// </summary>
    public Document SaveDocument(DocumentType type, Location? origin, Location? destination, Product product, decimal quantity,
        HandlingUnit? originHandlingUnit, HandlingUnit? destinationHandlingUnit, Lot? lot = null, bool finalized = true, Supplier? supplier = null)
    {
        // One timestamp is reused, so created time is identical however long the build takes.
        var now = DateTime.UtcNow;
        var document = new Document
        {
            DocumentTypeId = type.Id, OriginLocationId = origin?.Id, DestinationLocationId = destination?.Id, SupplierId = supplier?.Id,
            IsFinalized = finalized, CreatedAt = now,
            DocumentLines =
            [
                new DocumentLine
                {
                    LineNumber = 1, ProductId = product.Id, Description = product.Name, Quantity = quantity,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = product.Id, Quantity = quantity, UOMId = product.UOMId, LotId = lot?.Id,
                            OriginHandlingUnitId = originHandlingUnit?.Id, DestinationHandlingUnitId = destinationHandlingUnit?.Id,
                        },
                    ],
                },
            ],
        };
        using var db = Db();
        db.Add(document);
        db.SaveChanges();
        return document;
    }

    /// <summary>
    /// The base dispose releases the services first. Clearing the SQLite pools then closes
    /// connections that would otherwise keep the file open, so File.Delete can remove it.
    /// </summary>
    protected override async ValueTask DisposeAsyncCore()
    {
        await base.DisposeAsyncCore();
        SqliteConnection.ClearAllPools();
        File.Delete(_databasePath);
    }
}
