/*
 * Starts the web host: builds the ABP module tree rooted at WaterConsumptionWebHostModule,
 * initializes it on the app's own service provider, then serves static files, Razor pages and
 * controllers, with the site root redirecting to the records page.
 */
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.WaterConsumption;
using Zalvotia.Ics.WaterConsumption.Web;

var builder = WebApplication.CreateBuilder(args);
await builder.Services.AddApplicationAsync<WaterConsumptionWebHostModule>();
var app = builder.Build();
// This must run after Build because it needs the built provider; it runs each module's
// OnApplicationInitialization, which is where the database gets created.
await app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().InitializeAsync(app.Services);
app.UseStaticFiles();
app.MapGet("/", () => Results.Redirect("/WaterConsumption/Records/WaterConsumptionRecord"));
app.MapRazorPages();
app.MapControllers();
app.Run();

[DependsOn(
    typeof(WaterConsumptionWebSharedModule),
    typeof(WaterConsumptionApplicationModule)
    )]
public class WaterConsumptionWebHostModule : AbpModule
{
}
