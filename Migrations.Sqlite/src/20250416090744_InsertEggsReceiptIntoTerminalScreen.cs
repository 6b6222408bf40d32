/*
 * Adds the EggsReceipt screen to TerminalScreens for the SQLite chain, active, tied to document
 * type RM and opening the documents page filtered by it. Down deletes it by Code.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class InsertEggsReceiptIntoTerminalScreen
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This row carries the same fixed Id and values as the SQL Server insert, so both
            // providers hold an identical screen.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Code", "Name", "Icon", "Url", "IsActive", "DocumentTypeCode" },
                values: new object[] { new Guid("00000000-0000-0000-0000-0000000005c3"), "EggsReceipt", "Receção de Ovos", "fa-egg", "Documents?type=RM", true, "RM" });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DeleteData(table: "TerminalScreens", keyColumn: "Code", keyValue: "EggsReceipt");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder) => InitialSchema.BuildTargetModel(modelBuilder);
    }
}
