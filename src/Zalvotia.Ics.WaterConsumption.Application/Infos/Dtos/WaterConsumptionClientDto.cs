/*
 * Carries a client's id and name to callers of the client list.
 */
namespace Zalvotia.Ics.WaterConsumption.Infos.Dtos;

public class WaterConsumptionClientDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
