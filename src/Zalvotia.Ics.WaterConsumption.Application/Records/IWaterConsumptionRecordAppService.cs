/*
 * Reads, lists, creates and updates consumption records; create and update both return the record
 * as read back after saving.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.WaterConsumption.Records.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Records;

public interface IWaterConsumptionRecordAppService
{
    Task<WaterConsumptionRecordDto> GetAsync(Guid id);

    Task<ListResultDto<WaterConsumptionRecordDto>> GetListAsync(WaterConsumptionRecordListInput input);

    Task<WaterConsumptionRecordDto> CreateAsync(CreateWaterConsumptionRecordDto input);

    Task<WaterConsumptionRecordDto> UpdateAsync(Guid id, UpdateWaterConsumptionRecordDto input);
}
