/*
 * EF Core context with a client table and a record table; each set is fetched through Set on every
 * access.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.WaterConsumption.Infos;
using Zalvotia.Ics.WaterConsumption.Records;

namespace Zalvotia.Ics.WaterConsumption;

public class WaterConsumptionDbContext(DbContextOptions<WaterConsumptionDbContext> options) : DbContext(options)
{
    public DbSet<WaterConsumptionClient> Clients => Set<WaterConsumptionClient>();

    public DbSet<WaterConsumptionRecord> Records => Set<WaterConsumptionRecord>();
}
