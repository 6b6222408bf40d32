/*
 * Upper-cases the four seeded egg grade codes in EggGrades. Each row is found by its current code,
 * and the new code is written into that same Code column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250414170300_FixEggGradeCodeSeeds")]
    public partial class FixEggGradeCodeSeeds
    {
        /// <summary>
        /// Pairs of old and new codes: Up matches on the first and sets the second, so "xl" becomes
        /// "XL", and Down matches on the second to turn it back.
        /// </summary>
        private static readonly (string Seeded, string Fixed)[] Codes = [("s", "S"), ("m", "M"), ("l", "L"), ("xl", "XL")];

        /// <summary>The egg grades were seeded with lower-case codes; the codes are the upper-case grade names.</summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            foreach (var (seeded, fixedCode) in Codes)
                migrationBuilder.UpdateData(table: "EggGrades", keyColumn: "Code", keyValue: seeded, column: "Code", value: fixedCode);
        }

        /// <summary>
        /// Every pair maps to a code no other pair uses, so no update in the loop can hit a row
        /// that an earlier one already changed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            foreach (var (seeded, fixedCode) in Codes)
                migrationBuilder.UpdateData(table: "EggGrades", keyColumn: "Code", keyValue: fixedCode, column: "Code", value: seeded);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder) => InitialSchema.BuildTargetModel(modelBuilder);
    }
}
