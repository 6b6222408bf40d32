/*
 * Adds one document status row with the code "QualityControl" when the migration is applied, and
 * deletes it by that code when the migration is reverted. The attributes bind it to AppDbContext,
 * and its timestamped id sets its place among the other migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250521113745_InsertQualityControlIntoDocumentStatusTable")]
    public partial class InsertQualityControlIntoDocumentStatusTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The code value here must match the keyValue in Down, or reverting will not remove
            // this row.
            migrationBuilder.InsertData(
                table: "DocumentStatusTable",
                columns: new[] { "CodDocumentStatus", "Description" },
                values: new object[] { "QualityControl", "Quality Control" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Matches on CodDocumentStatus only, so a row with this code is deleted whatever its
            // Description says.
            migrationBuilder.DeleteData(
                table: "DocumentStatusTable",
                keyColumn: "CodDocumentStatus",
                keyValue: "QualityControl");
        }
    }
}
