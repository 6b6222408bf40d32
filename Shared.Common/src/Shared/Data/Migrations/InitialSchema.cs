/*
 * The starting schema is built as raw migration operations from one table list, so each database
 * provider maps the same CLR types to its own column types. Tables pairs each table with its key
 * and columns. Up creates the tables and inserts reference rows; Down replays Up into a scratch
 * builder and drops the tables it would create, in reverse order. BuildTargetModel exposes the
 * same list as a model. Entity adds a Guid Id key and the audit columns, Table takes its key and
 * columns as given, and Column decides nullability and defaults from the CLR type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

namespace Shared.Data.Migrations;

/// <summary>
/// The schema both migration chains begin with: the model's tables, the tables and columns their later migrations
/// alter, read or fill, and the reference rows those update. Column types come from each provider's own mappings.
/// </summary>
public static class InitialSchema
{
    /// <summary>
    /// Short aliases for column types; the Guid alias is nullable, so Guid columns made from it
    /// allow nulls, while Entity's Id key uses the plain Guid type.
    /// </summary>
    private static readonly Type String = typeof(string), Guid = typeof(Guid?), Int = typeof(int), NullableInt = typeof(int?),
        Decimal = typeof(decimal), Bool = typeof(bool), Date = typeof(DateTime), NullableDate = typeof(DateTime?);

    /// <summary>
    /// Appended after the own columns of every table made with Entity; tables made with Table do
    /// not get them.
    /// </summary>
    private static readonly (string, Type)[] Audit =
        [("CreatedByUserId", Guid), ("UpdatedByUserId", Guid), ("CreatedAt", Date), ("UpdatedAt", Date), ("IsDeleted", Bool)];

    /// <summary>The columns of DocumentLines besides Id and the audit columns.</summary>
    public static readonly (string Name, Type Type)[] DocumentLineColumns =
    [
        ("DocumentId", Guid), ("DocumentLineType", Int), ("LineNumber", Int), ("OriginDocumentId", Guid),
        ("OriginDocumentLineNumber", Int), ("OriginDocumentLineId", Guid), ("ProductId", Guid), ("Description", String),
        ("ProductReference", String), ("OrderedQuantity", Decimal), ("Quantity", Decimal), ("UOMId", Guid),
        ("UOMName", String), ("UOMAbbreviation", String), ("MainUOMId", Guid), ("MainUOMQuantity", Decimal),
        ("UOMToMainFactor", Decimal), ("ProductPackagingId", Guid), ("BOMId", Guid), ("GTIN", String),
    ];

    /// <summary>
    /// Id as a plain Guid followed by the five audit columns, six in all, in the order Entity would
    /// give them.
    /// </summary>
    public static readonly (string Name, Type Type)[] DocumentLineAuditColumns = [("Id", typeof(Guid)), .. Audit];

    /// <summary>
    /// Shared by the StockIns and StockOuts tables, which have an int key and no audit columns.
    /// </summary>
    private static readonly (string, Type)[] StockDocumentColumns =
    [
        ("IsFinalized", Bool), ("IsApproved", Bool), ("FinalizedAtUtc", NullableDate), ("ApprovedAtUtc", NullableDate),
        ("CreatedAtUtc", Date), ("FinalizedByUserId", Guid), ("ApprovedByUserId", Guid), ("CreatedByUserId", Guid),
    ];

    /// <summary>Every table the chains begin with: name, key column, other columns.</summary>
    public static readonly (string Name, (string Name, Type Type) Key, (string, Type)[] Columns)[] Tables =
    [
        Entity("location", ("Name", String), ("ParentId", Guid)),
        Entity("Companies", ("Name", String)),
        Entity("supplier", ("Name", String)),
        Entity("SupplierLayingHouses", ("SupplierId", Guid), ("EggProducerCode", String)),
        Entity("EggProductionSystems", ("Code", Int), ("Name", String)),
        Entity("ProductTypes", ("Code", String), ("Name", String)),
        Entity("StockTrackingTypes", ("Code", String), ("Name", String)),
        Entity("UOMs", ("Name", String)),
        Entity("ProductUoms", ("ProductId", Guid), ("UOMId", Guid), ("ToBaseFactor", Decimal), ("AutoPack", Bool)),
        Entity("Products", ("Name", String), ("Gtin", String), ("ProductTypeId", Guid), ("StockTrackingTypeId", Guid), ("EggProductionSystemId", Guid), ("UOMId", Guid)),
        Entity("ProductPackagings", ("Name", String), ("ProductId", Guid), ("UOMId", Guid)),
        Entity("Lots", ("Code", String), ("ProductId", Guid), ("EggProducerCode", String), ("SupplierLotCode", String), ("LayDate", NullableDate), ("BestBeforeDate", NullableDate), ("ProductionDate", NullableDate), ("EggProducerCodeRequirement", Int), ("LayDateRequirement", Int), ("BestBeforeDateRequirement", Int), ("ProductionDateRequirement", Int)),
        Entity("HandlingUnitTypes", ("Code", String), ("Name", String)),
        Entity("HandlingUnits", ("HandlingUnitIdentifier", String), ("HandlingUnitTypeId", Guid)),
        Entity("DocumentTypes", ("Code", String), ("Name", String), ("OperationType", Int)),
        Entity("Documents", ("DocumentTypeId", Guid), ("OriginLocationId", Guid), ("DestinationLocationId", Guid), ("SupplierId", Guid), ("IsFinalized", Bool)),
        Entity("DocumentLines", [.. DocumentLineColumns, ("BaseQuantity", Decimal), ("OrderedBaseQuantity", Decimal), ("UOMFactor", Decimal)]),
        Entity("DocumentLineAllocations", ("DocumentLineId", Guid), ("ProductId", Guid), ("Quantity", Decimal), ("UOMId", Guid), ("LotId", Guid), ("ProductPackagingId", Guid), ("OriginHandlingUnitId", Guid), ("DestinationHandlingUnitId", Guid)),
        Entity("bom"),
        Entity("EggGraders", ("Name", String), ("PackingCenterLocationId", Guid), ("LocationId", Guid)),
        Entity("ProductionRunStatuses", ("Name", String), ("Color", String), ("IsFinal", Bool)),
        Entity("ProductionRuns", ("EggGraderId", Guid), ("ProductionRunStatusId", Guid)),
        Entity("ProductionRunSupplies", ("ProductionRunId", Guid), ("ProductId", Guid), ("Quantity", Decimal)),
        Entity("Series", ("Code", String)),
        Entity("Terminals", ("Name", String), ("SeriesId", Guid)),
        Entity("TerminalScreens", ("Code", String), ("Name", String), ("Icon", String), ("Url", String), ("IsActive", Bool), ("DocumentTypeCode", String)),
        Entity("PackSpecs", ("Name", String)),
        Entity("PackagingMaterialAllocations", ("ProductId", Guid), ("Quantity", Decimal)),
        Table("StockIns", ("Id", Int), StockDocumentColumns),
        Table("StockOuts", ("Id", Int), StockDocumentColumns),
        Table("DocumentStatusChanges", ("Id", Int), ("StockInId", NullableInt), ("StockOutId", NullableInt), ("FromStatus", String), ("ToStatus", String), ("ChangedAtUtc", Date), ("ChangedBy", Guid), ("Reason", String)),
        Table("DocumentStatusTable", ("CodDocumentStatus", String), ("Description", String)),
        Table("DocumentTypeDocumentStatusMappings", ("Id", Int), ("DocumentTypeCode", String), ("CodDocumentStatus", String)),
        Table("VisitRooms", ("Id", Int), ("QrCode", String), ("VolunteerId", NullableInt), ("PenName", String), ("FarmName", String)),
        Table("ScheduleGraders", ("Id", Guid), ("VolunteerName", String), ("VolunteerId", NullableInt), ("FarmName", String)),
        Table("ScheduleQrLocations", ("Id", Guid), ("Name", String), ("QrCode", String), ("GraderId", Guid)),
        Table("Drivers", ("Id", Int), ("Name", String), ("Code", String)),
        Table("EggGrades", ("Id", Int), ("Code", String), ("Name", String)),
        Table("TerminalMeetInformation", ("Id", Int), ("Name", String)),
        Table("TerminalMembers", ("Id", Int), ("Name", String)),
        Table("TerminalTournamentEvents", ("Id", Int), ("Name", String)),
    ];

    public static void Up(MigrationBuilder migrationBuilder)
    {
        // Tables are created in list order before any insert, since each insert below targets one
        // of them.
        var mb = migrationBuilder;
        foreach (var (name, key, columns) in Tables)
            CreateTable(mb, name, key, columns);

        // Ids are given explicitly rather than generated; the codes 0 to 3 are the same range the
        // egg producer code pattern accepts for its first digit.
        mb.InsertData("EggProductionSystems", ["Id", "Code", "Name"], new object[,]
        {
            { new Guid("00000000-0000-0000-0000-00000000e900"), 0, "Organic" },
            { new Guid("00000000-0000-0000-0000-00000000e901"), 1, "Free range" },
            { new Guid("00000000-0000-0000-0000-00000000e902"), 2, "Barn" },
            { new Guid("00000000-0000-0000-0000-00000000e903"), 3, "Cage" },
        });
        // A single row, passed as one value array instead of a two-dimensional one.
        mb.InsertData("HandlingUnitTypes", ["Id", "Code", "Name"], [new Guid("00000000-0000-0000-0000-0000000000a1"), "PAL", "Palete"]);
        // object? is needed because the first screen's document type code is null.
        mb.InsertData("TerminalScreens", ["Id", "Code", "Name", "Icon", "Url", "IsActive", "DocumentTypeCode"], new object?[,]
        {
            { new Guid("00000000-0000-0000-0000-0000000005c1"), "Production", "Produção", "fa-conveyor-belt-arm", "ProductionRuns", true, null },
            { new Guid("00000000-0000-0000-0000-0000000005c2"), "PackingMaterialTransport", "Transporte de Material de Embalagem", "fa-dolly",
                "Documents?type=TME", true, "TME" },
        });
        // EggGrades has an int key that CreateTable makes an identity or autoincrement column, so
        // Id is left out and the database assigns it.
        mb.InsertData("EggGrades", ["Code", "Name"], new object[,] { { "s", "S" }, { "m", "M" }, { "l", "L" }, { "xl", "XL" } });
        // The string key CodDocumentStatus is given in every row, and CreateTable limits it to 50
        // characters.
        mb.InsertData("DocumentStatusTable", ["CodDocumentStatus", "Description"],
            new object[,] { { "Draft", "Draft" }, { "Confirmed", "Confirmed" }, { "Finalized", "Finalized" } });
        // Id is omitted here as well, because this table's int key is generated.
        mb.InsertData("DocumentTypeDocumentStatusMappings", ["DocumentTypeCode", "CodDocumentStatus"],
            new object[,] { { "RM", "Draft" }, { "RM", "Finalized" } });
    }

    public static void Down(MigrationBuilder migrationBuilder)
    {
        // Up is replayed into a scratch builder for the same provider only to collect its
        // create-table operations; the insert operations it also records are discarded.
        var up = new MigrationBuilder(migrationBuilder.ActiveProvider);
        Up(up);
        // Tables are dropped in the reverse of their creation order, and dropping a table removes
        // its rows, so the inserted data needs no separate removal.
        foreach (var table in up.Operations.OfType<CreateTableOperation>().Reverse())
            migrationBuilder.DropTable(table.Name);
    }

    /// <summary>The tables as a model, for the migrations whose data operations need their column types.</summary>
    public static void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // Each table becomes an entity named after the table, with the same key and columns that
        // CreateTable gives it.
        foreach (var (name, key, columns) in Tables)
            modelBuilder.Entity(name, b =>
            {
                // The key property uses the non-nullable type so it can serve as a key, and string
                // keys get the same 50-character limit as in CreateTable.
                var keyProperty = b.Property(Nullable.GetUnderlyingType(key.Type) ?? key.Type, key.Name);
                if (key.Type == typeof(string))
                    keyProperty.HasMaxLength(50);
                foreach (var (columnName, type) in columns)
                    b.Property(type, columnName);
                // The key is declared after all properties exist, and the table name is set
                // explicitly to the same name.
                b.HasKey(key.Name);
                b.ToTable(name);
            });
    }

    /// <summary>
    /// For example, Entity("Series", ("Code", String)) gives an Id key of type Guid and the columns
    /// Code followed by the five audit columns.
    /// </summary>
    private static (string, (string, Type), (string, Type)[]) Entity(string name, params (string, Type)[] columns) =>
        (name, ("Id", typeof(Guid)), [.. columns, .. Audit]);

    /// <summary>
    /// The key is taken exactly as given and no audit columns are added; int keys become identity
    /// columns in CreateTable.
    /// </summary>
    private static (string, (string, Type), (string, Type)[]) Table(string name, (string, Type) key, params (string, Type)[] columns) =>
        (name, key, columns);

    private static void CreateTable(MigrationBuilder mb, string name, (string Name, Type Type) key, (string, Type)[] columns)
    {
        // The primary key is named PK_ followed by the table name, for example PK_Series.
        var table = new CreateTableOperation
        {
            Name = name,
            PrimaryKey = new AddPrimaryKeyOperation { Name = $"PK_{name}", Table = name, Columns = [key.Name] },
        };
        // Unwraps keys declared with the nullable Guid alias, such as the one on ScheduleGraders,
        // so the key column has a plain Guid type.
        var keyColumn = Column(name, key.Name, Nullable.GetUnderlyingType(key.Type) ?? key.Type);
        // Column gives non-nullable types a default value and makes strings nullable; both are
        // overridden here, because a key column must hold a value and needs no default.
        keyColumn.DefaultValue = null;
        keyColumn.IsNullable = false;
        if (key.Type == typeof(string))
            keyColumn.MaxLength = 50;
        // Both provider annotations go on int keys; each provider reads only the annotations with
        // its own prefix, so one operation list serves either database.
        if (key.Type == typeof(int))
        {
            keyColumn.AddAnnotation("SqlServer:Identity", "1, 1");
            keyColumn.AddAnnotation("Sqlite:Autoincrement", true);
        }
        table.Columns.Add(keyColumn);
        foreach (var (columnName, type) in columns)
            table.Columns.Add(Column(name, columnName, type));
        mb.Operations.Add(table);
    }

    private static AddColumnOperation Column(string table, string name, Type type)
    {
        // Nullable value types and strings give nullable columns; any other value type gives a
        // non-null column.
        var underlying = Nullable.GetUnderlyingType(type);
        var column = new AddColumnOperation
        {
            Table = table, Name = name, ClrType = underlying ?? type, IsNullable = underlying != null || type == typeof(string),
        };
        // Non-null columns get the type's default as their default value, for example 0 for int
        // and false for bool, so rows added before a value is set still have one.
        if (!column.IsNullable)
            column.DefaultValue = Activator.CreateInstance(type);
        // Decimals get precision 18 and scale 6, the same as the AppDbContext convention, for
        // example for ToBaseFactor and Quantity.
        if (column.ClrType == typeof(decimal))
            (column.Precision, column.Scale) = (18, 6);
        return column;
    }
}
