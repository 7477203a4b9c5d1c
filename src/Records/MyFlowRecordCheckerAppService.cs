/*
 * Limits checker access to the signed-in user by wrapping the full service. Reads and updates
 * succeed only for records whose CheckerId matches the caller's name-identifier claim, and listing
 * always forces that filter.
 */
using System.Security.Claims;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.EasyFlow.Records.Dtos;

namespace Zalvotia.Ics.EasyFlow.Records;

public class MyFlowRecordCheckerAppService(IFlowRecordCheckerAppService service, IHttpContextAccessor httpContextAccessor)
    : IMyFlowRecordCheckerAppService, ITransientDependency
{
    /// <summary>
    /// A missing or non-Guid claim yields Guid.Empty, which matches only records created with an
    /// empty CheckerId.
    /// </summary>
    private Guid CurrentUserId => Guid.TryParse(httpContextAccessor.HttpContext.User.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : Guid.Empty;

    public async Task<FlowRecordCheckerDto> GetAsync(Guid id)
    {
        var checker = await service.GetAsync(id);
        // A record owned by another user throws the same KeyNotFoundException as a missing one, so
        // both become 404.
        return checker.CheckerId == CurrentUserId ? checker : throw new KeyNotFoundException();
    }

    public Task<PagedResultDto<FlowRecordCheckerDto>> GetListAsync(FlowRecordCheckerGetListInput input)
    {
        // Any CheckerId sent by the caller is replaced, so paging never reaches other users'
        // records.
        return service.GetListAsync(input with { CheckerId = CurrentUserId });
    }

    public async Task<FlowRecordCheckerDto> UpdateAsync(Guid id, UpdateFlowRecordCheckerDto input)
    {
        // The ownership check runs first, so another user's record is never updated.
        await GetAsync(id);
        return await service.UpdateAsync(id, input);
    }
}
