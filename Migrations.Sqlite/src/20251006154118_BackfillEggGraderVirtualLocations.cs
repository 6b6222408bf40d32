/*
 * Copies visit-room data into the schedule tables. For each room with a QR code, it finds or
 * creates a grader matched on VolunteerId, then adds a QR location for that code that points at
 * the grader. Each insert is preceded by a lookup, so rerunning reuses existing graders and
 * locations instead of duplicating them.
 */
#nullable disable
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata;
using SqlKata.Execution;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251006154118_BackfillEggGraderVirtualLocations")]
public class BackfillEggGraderVirtualLocations : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        QueryFactory qf = migrationBuilder.CreateSqliteQueryFactory();

        dynamic rooms = qf.Query("VisitRooms").Select("QrCode", "VolunteerId", "PenName", "FarmName").Get();

        foreach (dynamic room in rooms)
        {
            // Rooms without a QR code get neither a grader nor a location.
            if (room.QrCode == null) continue;

            Query graderQuery = qf.Query("ScheduleGraders").Where("VolunteerId", room.VolunteerId);
            dynamic grader = graderQuery.FirstOrDefault();

            // An existing grader's Id comes back as text and is parsed here; a value that is not a
            // Guid makes Guid.Parse throw.
            Guid graderId = grader == null
                ? Guid.NewGuid()
                : Guid.Parse((string)grader.Id);

            if (grader == null)
            {
                qf.Query("ScheduleGraders").Insert(new
                {
                    Id = graderId,
                    VolunteerName = room.PenName,
                    VolunteerId = room.VolunteerId,
                    FarmName = room.FarmName
                });
            }

            Query locationQuery = qf.Query("ScheduleQrLocations").Where("QrCode", room.QrCode);
            dynamic location = locationQuery.FirstOrDefault();

            // An existing location keeps its current GraderId, even if it differs from this room's
            // grader.
            if (location == null)
            {
                qf.Query("ScheduleQrLocations").Insert(new
                {
                    Id = Guid.NewGuid(),
                    Name = room.PenName,
                    QrCode = room.QrCode,
                    GraderId = graderId
                });
            }
        }
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Does not revert any change
    }
}
