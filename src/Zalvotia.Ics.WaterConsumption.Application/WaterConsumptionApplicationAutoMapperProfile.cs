/*
 * Maps records to their read DTO and both write DTOs onto records; members the source lacks, such
 * as ClientId on update, keep their current value.
 */
using AutoMapper;
using Zalvotia.Ics.WaterConsumption.Records;
using Zalvotia.Ics.WaterConsumption.Records.Dtos;

namespace Zalvotia.Ics.WaterConsumption;

public class WaterConsumptionApplicationAutoMapperProfile : Profile
{
    public WaterConsumptionApplicationAutoMapperProfile()
    {
        CreateMap<WaterConsumptionRecord, WaterConsumptionRecordDto>();
        CreateMap<CreateWaterConsumptionRecordDto, WaterConsumptionRecord>();
        CreateMap<UpdateWaterConsumptionRecordDto, WaterConsumptionRecord>();
    }
}
