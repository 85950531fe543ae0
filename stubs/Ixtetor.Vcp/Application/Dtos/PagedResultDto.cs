// Stand-in for Vcp.
namespace Ixtetor.Vcp.Application.Dtos;

public class PagedResultDto<T>
{
    public long TotalCount { get; set; }

    public IReadOnlyList<T> Items { get; set; }
}
