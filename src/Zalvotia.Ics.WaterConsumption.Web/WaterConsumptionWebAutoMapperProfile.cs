/*
 * Maps the record pages' view models to and from the DTOs: the create form to the create DTO, a
 * read record into the edit form, and the edit form back to the update DTO, which has no client
 * field.
 */
using AutoMapper;
using Zalvotia.Ics.WaterConsumption.Records.Dtos;
using Zalvotia.Ics.WaterConsumption.Web.Pages.WaterConsumption.Records.WaterConsumptionRecord.ViewModels;

namespace Zalvotia.Ics.WaterConsumption.Web;

public class WaterConsumptionWebAutoMapperProfile : Profile
{
    public WaterConsumptionWebAutoMapperProfile()
    {
        CreateMap<CreateWaterConsumptionRecordViewModel, CreateWaterConsumptionRecordDto>();
        CreateMap<WaterConsumptionRecordDto, EditWaterConsumptionRecordViewModel>();
        CreateMap<EditWaterConsumptionRecordViewModel, UpdateWaterConsumptionRecordDto>();
    }
}
