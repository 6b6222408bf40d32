/*
 * Renames the seeded egg production systems, finding each row by its integer Code. Up writes the
 * third value of each Names entry into Name and Down writes back the second, so both directions
 * read the same table.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class UpdateEggProductionSystemNames
    {
        /// <summary>
        /// Each entry holds the key Code, the Name that Down restores and the Name that Up sets.
        /// Codes 0 to 3 pick the rows to update.
        /// </summary>
        private static readonly (int Code, string Seeded, string Name)[] Names =
            [(0, "Organic", "Biológico"), (1, "Free range", "Ar Livre"), (2, "Barn", "Solo"), (3, "Cage", "Gaiola")];

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            foreach (var (code, _, name) in Names)
                migrationBuilder.UpdateData(table: "EggProductionSystems", keyColumn: "Code", keyValue: code, column: "Name", value: name);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            foreach (var (code, seeded, _) in Names)
                migrationBuilder.UpdateData(table: "EggProductionSystems", keyColumn: "Code", keyValue: code, column: "Name", value: seeded);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder) => InitialSchema.BuildTargetModel(modelBuilder);
    }
}
