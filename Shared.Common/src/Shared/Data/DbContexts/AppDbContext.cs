/*
 * The Entity Framework Core context for stock, production and terminal data; services create one
 * per call through a factory and dispose of it. Tables take their set names by convention, except
 * three mapped to lowercase names that match InitialSchema. Every decimal property is stored with
 * 18 digits, 6 of them after the point. The two document relationships are configured here because
 * a line refers to documents in two roles.
 */
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;

namespace Shared.Data.DbContexts;

public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
    /// <summary>
    /// Each set is a fresh Set call on every read, so these properties hold no state of their own.
    /// </summary>
    public DbSet<Location> Locations => Set<Location>();
    public DbSet<Company> Companies => Set<Company>();
    public DbSet<Supplier> Suppliers => Set<Supplier>();
    public DbSet<SupplierLayingHouse> SupplierLayingHouses => Set<SupplierLayingHouse>();
    public DbSet<EggProductionSystem> EggProductionSystems => Set<EggProductionSystem>();
    public DbSet<ProductType> ProductTypes => Set<ProductType>();
    public DbSet<StockTrackingType> StockTrackingTypes => Set<StockTrackingType>();
    public DbSet<UOM> UOMs => Set<UOM>();
    public DbSet<ProductUom> ProductUoms => Set<ProductUom>();
    public DbSet<Product> Products => Set<Product>();
    public DbSet<ProductPackaging> ProductPackagings => Set<ProductPackaging>();
    public DbSet<Lot> Lots => Set<Lot>();
    public DbSet<HandlingUnitType> HandlingUnitTypes => Set<HandlingUnitType>();
    public DbSet<HandlingUnit> HandlingUnits => Set<HandlingUnit>();
    public DbSet<DocumentType> DocumentTypes => Set<DocumentType>();
    public DbSet<Document> Documents => Set<Document>();
    public DbSet<DocumentLine> DocumentLines => Set<DocumentLine>();
    public DbSet<DocumentLineAllocation> DocumentLineAllocations => Set<DocumentLineAllocation>();
    public DbSet<BOM> BOMs => Set<BOM>();
    public DbSet<EggGrader> EggGraders => Set<EggGrader>();
    public DbSet<ProductionRunStatus> ProductionRunStatuses => Set<ProductionRunStatus>();
    public DbSet<ProductionRun> ProductionRuns => Set<ProductionRun>();
    public DbSet<ProductionRunSupply> ProductionRunSupplies => Set<ProductionRunSupply>();
    public DbSet<Series> Series => Set<Series>();
    public DbSet<Terminal> Terminals => Set<Terminal>();
    public DbSet<TerminalScreen> TerminalScreens => Set<TerminalScreen>();

    /// <summary>
    /// Applies to every decimal property at once, matching the precision and scale that
    /// InitialSchema gives decimal columns.
    /// </summary>
    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder) =>
        configurationBuilder.Properties<decimal>().HavePrecision(18, 6);

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // These entities would otherwise map to tables named after their sets; the names here
        // match the tables InitialSchema creates.
        modelBuilder.Entity<Location>().ToTable("location");
        modelBuilder.Entity<Supplier>().ToTable("supplier");
        modelBuilder.Entity<BOM>().ToTable("bom");
        // A document owns its lines through DocumentId, while OriginDocument is a second link to a
        // document with no inverse collection, so a document does not list the lines that name it
        // as their origin.
        modelBuilder.Entity<Document>().HasMany(x => x.DocumentLines).WithOne(x => x.Document).HasForeignKey(x => x.DocumentId);
        modelBuilder.Entity<DocumentLine>().HasOne(x => x.OriginDocument).WithMany().HasForeignKey(x => x.OriginDocumentId);
    }
}
