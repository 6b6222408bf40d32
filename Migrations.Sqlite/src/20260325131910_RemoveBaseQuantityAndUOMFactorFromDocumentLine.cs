/*
 * Drops the BaseQuantity, OrderedBaseQuantity and UOMFactor columns from the DocumentLines table
 * on upgrade, and re-adds them as required decimal columns on rollback; rollback restores only the
 * schema, not the values that were dropped.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260325131910_RemoveBaseQuantityAndUOMFactorFromDocumentLine")]
    public partial class RemoveBaseQuantityAndUOMFactorFromDocumentLine : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping discards every value stored in these columns, so running Down afterwards
            // cannot bring that data back.
            migrationBuilder.DropColumn(
                name: "BaseQuantity",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "OrderedBaseQuantity",
                table: "DocumentLines");

            migrationBuilder.DropColumn(
                name: "UOMFactor",
                table: "DocumentLines");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is added as non-null, so existing rows need a default: each row gets 0
            // here, so a line that held a UOMFactor of 12 reads back as 0.
            migrationBuilder.AddColumn<decimal>(
                name: "BaseQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            migrationBuilder.AddColumn<decimal>(
                name: "OrderedBaseQuantity",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);

            // Same type, precision, scale and zero default as the two columns above, so all three
            // come back alike.
            migrationBuilder.AddColumn<decimal>(
                name: "UOMFactor",
                table: "DocumentLines",
                type: "NUMERIC",
                precision: 18,
                scale: 6,
                nullable: false,
                defaultValue: 0m);
        }
    }
}
