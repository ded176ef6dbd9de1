/*
 * Wires the application layer into ABP: a SQLite database context, an object mapper tied to this
 * module, and this assembly's AutoMapper profiles, then makes sure the database exists at startup.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.WaterConsumption.Application.Contracts;

namespace Zalvotia.Ics.WaterConsumption;

[DependsOn(
    typeof(WaterConsumptionApplicationContractsModule),
    typeof(AbpAutoMapperModule)
    )]
public class WaterConsumptionApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The Default connection string is read each time a context is built, so a setting made by
        // the host, as the tests make, takes effect.
        context.Services.AddDbContext<WaterConsumptionDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));

        context.Services.AddAutoMapperObjectMapper<WaterConsumptionApplicationModule>();

        Configure<AbpAutoMapperOptions>(options => options.AddMaps<WaterConsumptionApplicationModule>());
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // A scope is needed because AddDbContext registers the context as scoped.
        using var scope = context.ServiceProvider.CreateScope();
        // Creates the schema only when the database has no tables; an existing schema is left as
        // it is.
        scope.ServiceProvider.GetRequiredService<WaterConsumptionDbContext>().Database.EnsureCreated();
    }
}
