/*
 * Registers the scan terminal's database access and services. A context factory is registered
 * rather than a scoped context, so services such as ProductionReplenishmentService open their own
 * short-lived AppDbContext. The provider comes from configuration, and each provider reads
 * migrations from its own assembly, which keeps the SQLite and SQL Server chains apart. All other
 * application services are scoped, and the event store is a singleton.
 */
using Microsoft.EntityFrameworkCore;
using Migrations.Sqlite.Data.Migrations;
using MudBlazor.Services;
using Server.Client.Services;
using Shared.Client.Services;
using Shared.Common.Services;
using Shared.Data.DbContexts;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Server.Client;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// The database (SQLite, or SQL Server when Database:Provider says so) and every service the pages inject.
    /// </summary>
    public static IServiceCollection AddScanTerminal(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddDbContextFactory<AppDbContext>(options =>
        {
            // Only the exact, case-sensitive value "SqlServer" selects SQL Server, and any other
            // value, or none, selects SQLite. The migrations assembly must match the provider, or
            // startup would apply the other provider's chain.
            if (configuration["Database:Provider"] == "SqlServer")
                options.UseSqlServer(configuration.GetConnectionString("SqlServer"), x => x.MigrationsAssembly("Migrations.SqlServer"));
            else
                options.UseSqlite(configuration.GetConnectionString("Sqlite"), x => x.MigrationsAssembly("Migrations.Sqlite"))
                    .AddInterceptors(new MigrationBuilderExtensions.ConnectionInterceptor());
        });
        services.AddMudServices();
        // A singleton, so one event store is shared by every user, unlike the scoped services
        // below.
        services.AddSingleton<IEntityEventStore, EntityEventStore>();
        // In interactive server rendering a scope lasts for one circuit, so each user's circuit
        // gets its own instances of these services.
        services.AddScoped<LayoutService>();
        services.AddScoped<ProductionReplenishmentService>();
        services.AddScoped<BarcodeProcessor>();
        services.AddScoped<ITerminalService, TerminalService>();
        services.AddScoped<ISeriesService, SeriesService>();
        services.AddScoped<IProductService, ProductService>();
        services.AddScoped<IPackSpecProductService, PackSpecProductService>();
        services.AddScoped<IInventoryService, InventoryService>();
        services.AddScoped<IHandlingUnitService, HandlingUnitService>();
        services.AddScoped<IHandlingUnitTypeService, HandlingUnitTypeService>();
        services.AddScoped<IProductionRunService, ProductionRunService>();
        services.AddScoped<IUOMService, UOMService>();
        services.AddScoped<ISupplierService, SupplierService>();
        services.AddScoped<ISequenceCounterService, SequenceCounterService>();
        services.AddScoped<ILotService, LotService>();
        services.AddScoped<ICompanyService, CompanyService>();
        services.AddScoped<IDocumentService, DocumentService>();
        services.AddScoped<ILocationService, LocationService>();
        return services;
    }
}
