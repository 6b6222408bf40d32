/*
 * Backfills StockMovementType on PackagingMaterialAllocations after the column is added. Down
 * clears the whole column back to NULL, including values set afterwards.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250530035150_UpdatePackagingMaterialAllocationStockMovementType")]
    public partial class UpdatePackagingMaterialAllocationStockMovementType
    {
        /// <summary>Existing allocations get the type their sign implies: a positive quantity came in (0), a negative one went out (1).</summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Quantity is cast to REAL so the comparison is numeric whatever type SQLite stored it
            // as, and a zero quantity gets 0. Only NULL rows change, so values already set are
            // kept.
            migrationBuilder.Sql(@"
                UPDATE PackagingMaterialAllocations
                SET StockMovementType = CASE WHEN CAST(Quantity AS REAL) < 0 THEN 1 ELSE 0 END
                WHERE StockMovementType IS NULL;
            ");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("UPDATE PackagingMaterialAllocations SET StockMovementType = NULL;");
        }
    }
}
