/*
 * Adds two nullable int columns, LabelPrinterId and DocumentPrinterId, to Terminals, and Down
 * drops the same two.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class AddPrinterTerminalIdFieldsToTerminal
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Both columns are nullable, so existing terminal rows need no value and are left
            // without a printer.
            migrationBuilder.AddColumn<int>(name: "LabelPrinterId", table: "Terminals", type: "int", nullable: true);
            migrationBuilder.AddColumn<int>(name: "DocumentPrinterId", table: "Terminals", type: "int", nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(name: "LabelPrinterId", table: "Terminals");
            migrationBuilder.DropColumn(name: "DocumentPrinterId", table: "Terminals");
        }
    }
}
