/*
 * Applies an Entity Framework Core schema change to SQL Server. Up adds an optional 512-character
 * text column to TerminalMeetInformation. It then creates the TerminalTournamentEventRankingPoints
 * table with an identity key, two foreign keys and one index per foreign-key column. Down undoes
 * these steps in reverse order. The DbContext attribute ties the migration to AppDbContext, and EF
 * Core orders migrations by the timestamp-prefixed id in the Migration attribute.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250408154911_AddTerminalPrinters")]
public partial class AddTerminalPrinters : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The column is nullable, so existing rows simply receive NULL and it can be added without
        // a default value.
        migrationBuilder.AddColumn<string>(
            name: "ExternalSystemInformation",
            table: "TerminalMeetInformation",
            type: "nvarchar(512)",
            maxLength: 512,
            nullable: true);

        // Id is an identity column that starts at 1 and steps by 1. TerminalMemberId is nullable,
        // so a row can exist without a linked member, while ExternalMemberId, FirstName, LastName
        // and ClubName are required. Every float and bit column is non-nullable, so inserts must
        // supply a value for each, and the four split times come as fixed columns, each paired
        // with its own flag.
        migrationBuilder.CreateTable(
            name: "TerminalTournamentEventRankingPoints",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                TerminalTournamentEventId = table.Column<int>(type: "int", nullable: false),
                TerminalMemberId = table.Column<int>(type: "int", nullable: true),
                ExternalMemberId = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                FirstName = table.Column<string>(type: "nvarchar(32)", maxLength: 32, nullable: false),
                LastName = table.Column<string>(type: "nvarchar(32)", maxLength: 32, nullable: false),
                FirstNameNeutral = table.Column<string>(type: "nvarchar(32)", maxLength: 32, nullable: true),
                LastNameNeutral = table.Column<string>(type: "nvarchar(32)", maxLength: 32, nullable: true),
                Membership = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: true),
                ClubName = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false),
                SwimTime = table.Column<double>(type: "float", nullable: false),
                Points = table.Column<double>(type: "float", nullable: false),
                Hungarian = table.Column<double>(type: "float", nullable: false),
                FINA = table.Column<double>(type: "float", nullable: false),
                GenderBasedPoint = table.Column<double>(type: "float", nullable: false),
                AgeBasedPoint = table.Column<double>(type: "float", nullable: false),
                RelayInfoString = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                Reaction = table.Column<double>(type: "float", nullable: false),
                SplitTime1 = table.Column<double>(type: "float", nullable: false),
                SplitAlerted1 = table.Column<bool>(type: "bit", nullable: false),
                SplitTime2 = table.Column<double>(type: "float", nullable: false),
                SplitAlerted2 = table.Column<bool>(type: "bit", nullable: false),
                SplitTime3 = table.Column<double>(type: "float", nullable: false),
                SplitAlerted3 = table.Column<bool>(type: "bit", nullable: false),
                SplitTime4 = table.Column<double>(type: "float", nullable: false),
                SplitAlerted4 = table.Column<bool>(type: "bit", nullable: false),
                ExternalSystemInformation = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true),
                ClientInformation = table.Column<string>(type: "nvarchar(512)", maxLength: 512, nullable: true)
            },
            constraints: table =>
            {
                // The primary key is the identity column alone, so two rows with identical data
                // are still distinct records.
                table.PrimaryKey("PK_TerminalTournamentEventRankingPoints", x => x.Id);
                // No onDelete is given, so the reference uses NO ACTION, and SQL Server rejects
                // deleting a TerminalMembers row while ranking rows still point to it.
                table.ForeignKey(
                    name: "FK_TerminalTournamentEventRankingPoints_TerminalMembers_TerminalMemberId",
                    column: x => x.TerminalMemberId,
                    principalTable: "TerminalMembers",
                    principalColumn: "Id");
                // Restrict also becomes NO ACTION on SQL Server, so a tournament event can only be
                // deleted after its ranking rows are removed.
                table.ForeignKey(
                    name: "FK_TerminalTournamentEventRankingPoints_TerminalTournamentEvents_TerminalTournamentEventId",
                    column: x => x.TerminalTournamentEventId,
                    principalTable: "TerminalTournamentEvents",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // SQL Server does not index foreign-key columns on its own. This index and the next
        // support lookups by member or event, and the reference checks made when a parent row is
        // deleted.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalTournamentEventRankingPoints_TerminalMemberId",
            table: "TerminalTournamentEventRankingPoints",
            column: "TerminalMemberId");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTournamentEventRankingPoints_TerminalTournamentEventId",
            table: "TerminalTournamentEventRankingPoints",
            column: "TerminalTournamentEventId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes its keys, foreign keys and indexes, together with all
        // ranking data.
        migrationBuilder.DropTable(
            name: "TerminalTournamentEventRankingPoints");

        // This reverses the first step of Up and discards any values stored in the column.
        migrationBuilder.DropColumn(
            name: "ExternalSystemInformation",
            table: "TerminalMeetInformation");
    }
}
