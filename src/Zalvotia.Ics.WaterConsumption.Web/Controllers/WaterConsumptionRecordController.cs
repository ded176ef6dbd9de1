/*
 * Exposes the record list as GET api/water-consumption/records, binds the optional filters from
 * the query string and returns the result as JSON.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.WaterConsumption.Records;
using Zalvotia.Ics.WaterConsumption.Records.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Web.Controllers;

[Route("api/water-consumption/records")]
public class WaterConsumptionRecordController(IWaterConsumptionRecordAppService service) : ControllerBase
{
    [HttpGet]
    public Task<ListResultDto<WaterConsumptionRecordDto>> GetListAsync(WaterConsumptionRecordListInput input) => service.GetListAsync(input);
}
