/*
 * Creates and drops the PackSpecWarehouses table, which links a pack spec to a location by their
 * Guid keys, stored as TEXT in SQLite. Up adds the table with two cascading foreign keys, and Down
 * removes it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class PackSpecWarehouses
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "PackSpecWarehouses",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "TEXT", nullable: false),
                    LocationId = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is unique, so the same pack spec and location pair can be stored
                    // more than once.
                    table.PrimaryKey("PK_PackSpecWarehouses", x => x.Id);
                    // Deleting a PackSpecs row or a location row also deletes its links here.
                    table.ForeignKey("FK_PackSpecWarehouses_PackSpecs_PackSpecId", x => x.PackSpecId, "PackSpecs", "Id", onDelete: ReferentialAction.Cascade);
                    table.ForeignKey("FK_PackSpecWarehouses_location_LocationId", x => x.LocationId, "location", "Id", onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(name: "PackSpecWarehouses");
        }
    }
}
