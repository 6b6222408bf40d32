/*
 * Deactivates the TerminalScreens row whose Code is "PackingMaterialTransport" by setting IsActive
 * to false, and sets it back to true on rollback.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

public partial class MakePackingMaterialTransportTerminalScreenInactive
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The row is matched by the Code column, not by a numeric key.
        migrationBuilder.UpdateData(
            table: "TerminalScreens",
            keyColumn: "Code",
            keyValue: "PackingMaterialTransport",
            column: "IsActive",
            value: false);
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down always sets IsActive to true, whatever the value was before Up ran.
        migrationBuilder.UpdateData(
            table: "TerminalScreens",
            keyColumn: "Code",
            keyValue: "PackingMaterialTransport",
            column: "IsActive",
            value: true);
    }

    protected override void BuildTargetModel(ModelBuilder modelBuilder) => InitialSchema.BuildTargetModel(modelBuilder);
}
