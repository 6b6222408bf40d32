/*
 * Adds a nullable integer StockMovementType column to the PackagingMaterialAllocations table and
 * removes it again on rollback; EF Core runs Up when applying this migration and Down when
 * reverting it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250530035132_AddStockMovementTypeToPackagingMaterialAllocation")]
    /// <inheritdoc />
    public partial class AddStockMovementTypeToPackagingMaterialAllocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default value and are left as NULL.
            migrationBuilder.AddColumn<int>(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value written to it since Up ran.
            migrationBuilder.DropColumn(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations");
        }
    }
}
