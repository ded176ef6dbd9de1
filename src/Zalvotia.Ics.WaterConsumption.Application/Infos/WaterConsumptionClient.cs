/*
 * Stored client entity, keyed by Id, that records point to through ClientId.
 */
namespace Zalvotia.Ics.WaterConsumption.Infos;

public class WaterConsumptionClient
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
