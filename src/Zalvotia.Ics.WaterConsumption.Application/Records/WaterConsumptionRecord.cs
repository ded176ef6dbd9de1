/*
 * Stored reading for one client at one time; EF Core keys it by Id and links Client through
 * ClientId by naming convention.
 */
using Zalvotia.Ics.WaterConsumption.Infos;

namespace Zalvotia.Ics.WaterConsumption.Records;

public class WaterConsumptionRecord
{
    public Guid Id { get; set; }

    public Guid ClientId { get; set; }

    /// <summary>
    /// Filled only when a query includes it, as the record service does before mapping ClientName.
    /// </summary>
    public WaterConsumptionClient Client { get; set; }

    public double LastNum { get; set; }

    public DateTime RecordTime { get; set; }

    public double Num { get; set; }

    public double Value { get; set; }

    public double PlanValue { get; set; }

    public double MonthSum { get; set; }

    public double SumValue { get; set; }
}
