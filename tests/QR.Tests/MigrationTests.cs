/*
 * Builds the app's database context through AddScanTerminal, fed with in-memory settings, and
 * checks the migration chain on two providers. On SQLite, a temporary file is migrated up to a
 * named migration and filled with rows in that older shape. It is then migrated to the end, so the
 * later migrations' data moves can be checked. For SQL Server, only the full script is generated.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Server.Client;
using Shared.Data.DbContexts;

namespace QR.Tests;

public class MigrationTests
{
    /// <summary>
    /// The settings pick the provider and connection string: the SQL Server test sets
    /// Database:Provider, and the SQLite test gives only a Sqlite connection string.
    /// </summary>
    private static AppDbContext CreateContext(Dictionary<string, string?> settings) =>
        new ServiceCollection()
            .AddScanTerminal(new ConfigurationBuilder().AddInMemoryCollection(settings).Build())
            .BuildServiceProvider()
            .GetRequiredService<IDbContextFactory<AppDbContext>>()
            .CreateDbContext();

    [Fact]
    public void Sqlite_chain_migrates_an_empty_database_and_backfills_the_rows_found()
    {
        // A new file name for each run keeps runs from sharing one database.
        var path = Path.Combine(Path.GetTempPath(), $"scan-terminal-migrations-{Guid.NewGuid():N}.db");
        try
        {
            using var db = CreateContext(new() { ["ConnectionStrings:Sqlite"] = $"Data Source={path}" });
            var migrator = db.GetService<IMigrator>();
            // Stops at the named migration, so the inserts below hit the tables as they stood at
            // that point.
            migrator.Migrate("20250603141205_AddPackSpecLevel");
            db.Database.ExecuteSqlRaw("""
                INSERT INTO VisitRooms (QrCode, VolunteerId, PenName, FarmName) VALUES ('QR1', 7, 'Pavilhão A', 'Quinta do Ovo'), ('QR2', 7, 'Pavilhão B', 'Quinta do Ovo'), (NULL, 8, 'Sem QR', 'Quinta da Serra');
                INSERT INTO StockIns (IsFinalized, IsApproved, ApprovedAtUtc, CreatedAtUtc) VALUES (0, 1, '2025-02-02', '2025-02-01');
                INSERT INTO StockOuts (IsFinalized, IsApproved, CreatedAtUtc) VALUES (0, 0, '2025-04-01');
                INSERT INTO Drivers (Name, Code) VALUES ('Ana', NULL), ('Rui', 'D0001'), ('Zé', NULL);
                """);

            // Applies the rest of the chain, whose data steps must carry the inserted rows
            // forward.
            migrator.Migrate();

            Assert.Empty(db.Database.GetPendingMigrations());
            // The room with a null QrCode makes no grader; volunteer 7's two rooms give one grader
            // with two locations.
            Assert.Equal(["Pavilhão A, Quinta do Ovo"], Query(db, "SELECT VolunteerName || ', ' || FarmName AS Value FROM ScheduleGraders"));
            Assert.Equal(["Pavilhão A", "Pavilhão B"], Query(db, "SELECT l.Name AS Value FROM ScheduleQrLocations l JOIN ScheduleGraders g ON g.Id = l.GraderId ORDER BY l.QrCode"));
            // The approved stock-in gives a Confirmed change at its approval time with StockInId
            // 1. The unapproved stock-out gives a Draft change at its creation time with no
            // StockInId.
            Assert.Equal(["1 Confirmed 2025-02-02", " Draft 2025-04-01"],
                Query(db, "SELECT COALESCE(StockInId, '') || ' ' || ToStatus || ' ' || ChangedAtUtc AS Value FROM DocumentStatusChanges ORDER BY Id"));
            // Drivers without a code get new codes that skip the D0001 already taken, so the first
            // driver gets D0002 and the third gets D0003.
            Assert.Equal(["D0002", "D0001", "D0003"], Query(db, "SELECT Code AS Value FROM Drivers ORDER BY Id"));
            Assert.DoesNotContain("BaseQuantity", Query(db, "SELECT name AS Value FROM pragma_table_info('DocumentLines')"));
        }
        finally
        {
            // Pooled SQLite connections keep the file open; clearing the pools lets File.Delete
            // remove it.
            SqliteConnection.ClearAllPools();
            File.Delete(path);
        }
    }

    [Fact]
    public void Sql_server_script_holds_each_migration_of_the_chain()
    {
        using var db = CreateContext(new() { ["Database:Provider"] = "SqlServer", ["ConnectionStrings:SqlServer"] = "Server=localhost" });

        // GenerateScript builds the SQL from the migrations without connecting to a server.
        var script = db.GetService<IMigrator>().GenerateScript();

        var migrations = db.Database.GetMigrations().ToList();
        // The chain holds ten migrations, and each one's id must appear in a history insert in the
        // script.
        Assert.Equal(10, migrations.Count);
        Assert.All(migrations, id => Assert.Contains($"VALUES (N'{id}'", script));
        Assert.Contains("CREATE TABLE [TerminalTournamentEventRankingPoints]", script);
        Assert.Contains("ALTER TABLE [Terminals] ADD [LabelPrinterId] int NULL", script);
        Assert.Contains("SET [Name] = N'Biológico'", script);
        Assert.Contains("UPDATE [EggGrades] SET [Code] = N'XL'", script);
        Assert.Contains("N'EggsReceipt'", script);
        Assert.Contains("VALUES (N'QualityControl', N'Quality Control')", script);
        Assert.Contains("VALUES (N'RM', N'QualityControl')", script);
        Assert.Contains("SET [IsActive] = CAST(0 AS bit)", script);
        Assert.Contains("ALTER TABLE [PackagingMaterialAllocations] ADD [StockMovementType] INTEGER NULL", script);
    }

    /// <summary>The rows of a query whose one column is named Value.</summary>
    private static List<string> Query(AppDbContext db, string sql) => db.Database.SqlQueryRaw<string>(sql).ToList();
}
