/*
 * Entity Framework Core migration that adds a required integer base_quantity column to the bom
 * table in Up and removes it in Down.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250602172442_AddBaseQuantityToBOM")]
    public partial class AddBaseQuantityToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing bom rows need a value for the non-nullable column, so each gets 1.
            migrationBuilder.AddColumn<long>(
                name: "base_quantity",
                table: "bom",
                type: "INTEGER",
                nullable: false,
                defaultValue: 1L);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored base quantities are lost; reapplying Up resets every row to 1.
            migrationBuilder.DropColumn(
                name: "base_quantity",
                table: "bom");
        }
    }
}
