/*
 * Adds a PackSpecLevels table where each row ties a level number and an optional name to a row in
 * PackSpecs; Up creates the table and Down drops it to undo the step.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddPackSpecLevel
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "PackSpecLevels",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "TEXT", nullable: false),
                    PackSpecId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Level = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PackSpecLevels", x => x.Id);
                    // With cascade delete, removing a PackSpecs row also removes every level row
                    // that points to it.
                    table.ForeignKey("FK_PackSpecLevels_PackSpecs_PackSpecId", x => x.PackSpecId, "PackSpecs", "Id", onDelete: ReferentialAction.Cascade);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards all stored level rows along with it.
            migrationBuilder.DropTable(name: "PackSpecLevels");
        }
    }
}
