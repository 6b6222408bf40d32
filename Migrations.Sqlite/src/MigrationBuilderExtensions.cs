using System.Data.Common;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Migrations.Sqlite.Data.Migrations;

public static class MigrationBuilderExtensions
{
    /// <summary>
    /// Each thread sees its own value, so the interceptor has to fire on the thread that runs the
    /// migrations.
    /// </summary>
    [ThreadStatic]
    private static DbConnection? _connection;

    /// <summary>A SqlKata query factory on the database being migrated, for migrations that compute rows.</summary>
    public static QueryFactory CreateSqliteQueryFactory(this MigrationBuilder migrationBuilder) =>
        new(_connection ?? throw new InvalidOperationException("No SQLite connection was handed to the migrations."), new SqliteCompiler());

    /// <summary>
    /// Hands the migrations the connection EF opens to migrate; register it on the SQLite context.
    /// The read-only connection EF opens to see whether the database exists is not the one.
    /// </summary>
    public class ConnectionInterceptor : DbConnectionInterceptor
    {
        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
        {
            // Read-only opens are skipped, so they never replace the migrating connection. The
            // last writable open is the one that wins.
            if (new SqliteConnectionStringBuilder(connection.ConnectionString).Mode != SqliteOpenMode.ReadOnly)
                _connection = connection;
        }
    }
}
