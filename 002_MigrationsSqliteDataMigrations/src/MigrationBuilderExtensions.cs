using System.Data.Common;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Migrations.Sqlite.Data.Migrations;

public static class MigrationBuilderExtensions
{
    [ThreadStatic]
    private static DbConnection? _connection;

    /// <summary>A SqlKata query factory on the database being migrated, for migrations that compute rows.</summary>
    public static QueryFactory CreateSqliteQueryFactory(this MigrationBuilder migrationBuilder) =>
        new(_connection ?? throw new InvalidOperationException("No SQLite connection was handed to the migrations."), new SqliteCompiler());

    /// <summary>Hands the migrations the connection EF opens to migrate; register it on the SQLite context.</summary>
    public class ConnectionInterceptor : DbConnectionInterceptor
    {
        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData) => _connection = connection;
    }
}
