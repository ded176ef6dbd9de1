/*
 * An empty type with no members; only the type itself can be referred to.
 */
namespace Zalvotia.Ics.WaterConsumption.Localization;

public class WaterConsumptionResource
{
}
