/*
 * Backfills one starting status-history row into DocumentStatusChanges for each existing stock-in
 * and stock-out document that has none yet, deriving that status from the document's approval and
 * finalization flags. EF Core runs Up when applying this migration, and two raw SQL statements
 * handle the two document tables in turn.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <summary>
    /// The migration ID's timestamp prefix sets where EF Core orders this migration among the
    /// others for AppDbContext.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20250801110900_BackfillDocumentStatusChanges")]
    public class BackfillDocumentStatusChanges : Migration
    {
        /// <summary>
        /// IsFinalized is tested before IsApproved, so a document with both set gets 'Finalized'.
        /// An approved, unfinalized document with null FinalizedAtUtc gets 'Confirmed' and
        /// ApprovedAtUtc. NOT EXISTS skips documents that already have history, so rerunning adds
        /// no duplicates.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Insert history for existing Stock-In documents
            migrationBuilder.Sql(@"
                INSERT INTO DocumentStatusChanges (StockInId, FromStatus, ToStatus, ChangedAtUtc, ChangedBy, Reason)
                SELECT
                  Id,
                  NULL,
                  CASE
                    WHEN IsFinalized = 1 THEN 'Finalized'
                    WHEN IsApproved = 1 THEN 'Confirmed'
                    ELSE 'Draft'
                  END,
                  COALESCE(FinalizedAtUtc, ApprovedAtUtc, CreatedAtUtc),
                  COALESCE(FinalizedByUserId, ApprovedByUserId, CreatedByUserId),
                  'backfill'
                FROM StockIns d
                WHERE NOT EXISTS (
                  SELECT 1 FROM DocumentStatusChanges s WHERE s.StockInId = d.Id
                );
            ");

            // Insert history for existing Stock-Out documents
            migrationBuilder.Sql(@"
                INSERT INTO DocumentStatusChanges (StockOutId, FromStatus, ToStatus, ChangedAtUtc, ChangedBy, Reason)
                SELECT
                  Id,
                  NULL,
                  CASE
                    WHEN IsFinalized = 1 THEN 'Finalized'
                    WHEN IsApproved = 1 THEN 'Confirmed'
                    ELSE 'Draft'
                  END,
                  COALESCE(FinalizedAtUtc, ApprovedAtUtc, CreatedAtUtc),
                  COALESCE(FinalizedByUserId, ApprovedByUserId, CreatedByUserId),
                  'backfill'
                FROM StockOuts d
                WHERE NOT EXISTS (
                  SELECT 1 FROM DocumentStatusChanges s WHERE s.StockOutId = d.Id
                );
            ");
        }

        /// <summary>
        /// The body is empty, so rolling back leaves the backfilled rows in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
