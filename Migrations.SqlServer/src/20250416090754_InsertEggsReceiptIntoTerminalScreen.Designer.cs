using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250416090754_InsertEggsReceiptIntoTerminalScreen")]
    public partial class InsertEggsReceiptIntoTerminalScreen : Migration
    {
    }
}
