using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Execution;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

public partial class BackfillCodeInDriver
{
    /// <summary>Drivers without a code get the next free one, D0001 onwards, in the order they were added.</summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        QueryFactory qf = migrationBuilder.CreateSqliteQueryFactory();

        // Codes already taken are skipped. E.g. if one driver holds D0002, the drivers without a
        // code get D0001, then D0003, then D0004.
        var used = qf.Query("Drivers").WhereNotNull("Code").Select("Code").Get<string>().ToHashSet();
        var next = 1;
        // Only drivers with no code are read, in Id order, and that order decides which driver
        // gets which code.
        foreach (dynamic driver in qf.Query("Drivers").WhereNull("Code").OrderBy("Id").Select("Id").Get())
        {
            while (used.Contains($"D{next:D4}")) next++;
            qf.Query("Drivers").Where("Id", (object)driver.Id).Update(new { Code = $"D{next:D4}" });
            used.Add($"D{next:D4}");
        }
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Does not revert any change
    }
}
