/*
 * Starts the SQL Server migration chain by passing Up, Down and the target model to the shared
 * InitialSchema, so this chain and the SQLite chain build the same first schema from one
 * definition.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Shared.Data.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250401000000_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder) => InitialSchema.Up(migrationBuilder);

        protected override void Down(MigrationBuilder migrationBuilder) => InitialSchema.Down(migrationBuilder);

        protected override void BuildTargetModel(ModelBuilder modelBuilder) => InitialSchema.BuildTargetModel(modelBuilder);
    }
}
