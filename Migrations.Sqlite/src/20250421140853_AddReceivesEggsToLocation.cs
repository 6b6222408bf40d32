/*
 * Adds a required boolean receives_eggs column to the location table in the public schema, and
 * Down removes it again to roll the change back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250421140853_AddReceivesEggsToLocation")]
    public partial class AddReceivesEggsToLocation : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows start as false, because a non-nullable column needs a default value to
            // be added to a table that already holds data.
            migrationBuilder.AddColumn<bool>(
                name: "receives_eggs",
                schema: "public",
                table: "location",
                type: "boolean",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it, so running Up again brings
            // every existing row back as false.
            migrationBuilder.DropColumn(
                name: "receives_eggs",
                schema: "public",
                table: "location");
        }
    }
}
