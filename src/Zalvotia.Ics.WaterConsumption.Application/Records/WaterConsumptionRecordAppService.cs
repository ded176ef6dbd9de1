/*
 * Serves record reads and writes directly on the database context and maps with this module's
 * AutoMapper profile. Every read includes Client so that ClientName is filled by flattening
 * Client.Name, and both writes end with GetAsync so their result carries that name too. The list
 * applies only the filters that are set and returns the newest first; an EndTime at 14:00 on some
 * day gives a bound of before midnight at the start of the next day, so the whole end day counts.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.WaterConsumption.Records.Dtos;

namespace Zalvotia.Ics.WaterConsumption.Records;

public class WaterConsumptionRecordAppService(WaterConsumptionDbContext dbContext, IObjectMapper<WaterConsumptionApplicationModule> objectMapper)
    : IWaterConsumptionRecordAppService, ITransientDependency
{
    /// <summary>
    /// SingleAsync throws when no record has this id.
    /// </summary>
    public async Task<WaterConsumptionRecordDto> GetAsync(Guid id) =>
        objectMapper.Map<WaterConsumptionRecord, WaterConsumptionRecordDto>(await dbContext.Records.Include(r => r.Client).SingleAsync(r => r.Id == id));

    // The end day is taken whole.
    public async Task<ListResultDto<WaterConsumptionRecordDto>> GetListAsync(WaterConsumptionRecordListInput input) =>
        new(objectMapper.Map<List<WaterConsumptionRecord>, List<WaterConsumptionRecordDto>>(await dbContext.Records.Include(r => r.Client)
            .WhereIf(input.ClientId != null, r => r.ClientId == input.ClientId)
            .WhereIf(input.StartTime != null, r => r.RecordTime >= input.StartTime)
            .WhereIf(input.EndTime != null, r => r.RecordTime < input.EndTime.Value.Date.AddDays(1))
            .OrderByDescending(r => r.RecordTime)
            .ToListAsync()));

    public async Task<WaterConsumptionRecordDto> CreateAsync(CreateWaterConsumptionRecordDto input)
    {
        // The mapped record has an empty Id, so EF Core assigns a new Guid when it is added; only
        // ClientId links the client, and Client stays null.
        var record = dbContext.Records.Add(objectMapper.Map<CreateWaterConsumptionRecordDto, WaterConsumptionRecord>(input)).Entity;
        await dbContext.SaveChangesAsync();
        // The record is read back rather than mapped here, because only a query with Include fills
        // the client name.
        return await GetAsync(record.Id);
    }

    public async Task<WaterConsumptionRecordDto> UpdateAsync(Guid id, UpdateWaterConsumptionRecordDto input)
    {
        // Copies the update fields onto the tracked record; Id and ClientId are not in the update
        // DTO, so they stay as stored, and a missing id throws.
        objectMapper.Map(input, await dbContext.Records.SingleAsync(r => r.Id == id));
        await dbContext.SaveChangesAsync();
        return await GetAsync(id);
    }
}
