using Microsoft.EntityFrameworkCore;
using QR;
using Server.Client;
using Shared.Data.DbContexts;

var builder = WebApplication.CreateBuilder(args);
// Serves the packages' assets (MudBlazor, the Blazor script) from the build output in any environment.
builder.WebHost.UseStaticWebAssets();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddScanTerminal(builder.Configuration);

var app = builder.Build();

// The schema comes only from the migration chain.
using (var db = app.Services.GetRequiredService<IDbContextFactory<AppDbContext>>().CreateDbContext())
    db.Database.Migrate();

// This must come before UseRouting, so that /scan-terminal is stripped from the path before routes
// and assets are matched.
app.UsePathBase("/scan-terminal");
app.UseRouting();
app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
app.Run();
