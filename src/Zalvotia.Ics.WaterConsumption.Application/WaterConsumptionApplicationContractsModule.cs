/*
 * An ABP module with no setup of its own; the application module depends on it.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.WaterConsumption.Application.Contracts;

public class WaterConsumptionApplicationContractsModule : AbpModule
{
}
