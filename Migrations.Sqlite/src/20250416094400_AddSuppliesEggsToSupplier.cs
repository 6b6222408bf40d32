/*
 * Adds a non-nullable boolean supplies_eggs column to supplier in schema public, and Down drops it
 * again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddSuppliesEggsToSupplier
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills rows that already exist, which a non-nullable column
            // requires.
            migrationBuilder.AddColumn<bool>(
                name: "supplies_eggs",
                schema: "public",
                table: "supplier",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "supplies_eggs",
                schema: "public",
                table: "supplier");
        }
    }
}
