/*
 * Record shapes built by inheritance: the update shape holds the readings, the create shape adds
 * ClientId, and the read shape adds Id and the client's name, so an update can never move a record
 * to another client.
 */
namespace Zalvotia.Ics.WaterConsumption.Records.Dtos;

public class UpdateWaterConsumptionRecordDto
{
    public double LastNum { get; set; }

    public DateTime RecordTime { get; set; }

    public double Num { get; set; }

    public double Value { get; set; }

    public double PlanValue { get; set; }

    public double MonthSum { get; set; }

    public double SumValue { get; set; }
}

public class CreateWaterConsumptionRecordDto : UpdateWaterConsumptionRecordDto
{
    public Guid ClientId { get; set; }
}

public class WaterConsumptionRecordDto : CreateWaterConsumptionRecordDto
{
    public Guid Id { get; set; }

    public string ClientName { get; set; }
}

/// <summary>
/// Each filter is optional, and null leaves that field unfiltered.
/// </summary>
public class WaterConsumptionRecordListInput
{
    public Guid? ClientId { get; set; }

    public DateTime? StartTime { get; set; }

    public DateTime? EndTime { get; set; }
}
