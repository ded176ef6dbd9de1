// Stand-in for Volo.Abp.Ddd.Application.Contracts, not served here.
namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>(IReadOnlyList<T> items)
{
    public IReadOnlyList<T> Items { get; } = items;
}
