/*
 * Lists every client straight from the database context, without the object mapper.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Infos;

public class WaterConsumptionClientAppService(WaterConsumptionDbContext dbContext) : IWaterConsumptionClientAppService, ITransientDependency
{
    /// <summary>
    /// The sort and the projection into DTOs both run in the query, and an empty table gives an
    /// empty list.
    /// </summary>
    public async Task<ListResultDto<WaterConsumptionClientDto>> GetAllListAsync() =>
        new(await dbContext.Clients.OrderBy(c => c.Name).Select(c => new WaterConsumptionClientDto { Id = c.Id, Name = c.Name }).ToListAsync());
}
