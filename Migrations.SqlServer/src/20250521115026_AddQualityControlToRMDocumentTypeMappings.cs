/*
 * Maps document type RM to status QualityControl with one row in
 * DocumentTypeDocumentStatusMappings, and Down deletes that row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class AddQualityControlToRMDocumentTypeMappings
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.InsertData(
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeCode", "CodDocumentStatus" },
                values: new object[] { "RM", "QualityControl" });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The row is matched on both columns, because matching on DocumentTypeCode alone would
            // also delete every other RM mapping.
            migrationBuilder.DeleteData(
                table: "DocumentTypeDocumentStatusMappings",
                keyColumns: new[] { "DocumentTypeCode", "CodDocumentStatus" },
                keyValues: new object[] { "RM", "QualityControl" });
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder) => InitialSchema.BuildTargetModel(modelBuilder);
    }
}
