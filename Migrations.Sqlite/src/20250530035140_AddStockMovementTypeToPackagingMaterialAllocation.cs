/*
 * Adds a nullable integer StockMovementType column to PackagingMaterialAllocations. The next
 * migration in the chain fills it for existing rows.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250530035140_AddStockMovementTypeToPackagingMaterialAllocation")]
    public partial class AddStockMovementTypeToPackagingMaterialAllocation
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable so the rows already in the table can be added without a
            // value. The later update picks them out by IS NULL.
            migrationBuilder.AddColumn<int>(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations",
                type: "INTEGER",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations");
        }
    }
}
