/*
 * Contract for reading every water consumption client as an id and name pair.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.WaterConsumption.Infos.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Infos;

public interface IWaterConsumptionClientAppService
{
    Task<ListResultDto<WaterConsumptionClientDto>> GetAllListAsync();
}
