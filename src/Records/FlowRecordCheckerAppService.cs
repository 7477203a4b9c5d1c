/*
 * Keeps checker records in one in-memory dictionary keyed by a generated id, and serves creation,
 * verdict updates, deletion and filtered lookups from it. Because the service is registered as a
 * singleton, all requests share the dictionary, so records outlive a request but not the process.
 */
using System.Collections.Concurrent;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.EasyFlow.Enums;
using Zalvotia.Ics.EasyFlow.Records.Dtos;

namespace Zalvotia.Ics.EasyFlow.Records;

public class FlowRecordCheckerAppService : IFlowRecordCheckerAppService, ISingletonDependency
{
    private readonly ConcurrentDictionary<Guid, FlowRecordCheckerDto> _checkers = new();

    public Task<FlowRecordCheckerDto> CreateAsync(CreateFlowRecordCheckerDto input)
    {
        var checker = new FlowRecordCheckerDto(Guid.NewGuid(), input.BillType, input.BillId, input.CheckerId);
        // The stored record is also the one returned to the caller.
        return Task.FromResult(_checkers[checker.Id] = checker);
    }

    public Task<FlowRecordCheckerDto> UpdateAsync(Guid id, UpdateFlowRecordCheckerDto input)
    {
        // Only IsPassed and Remark change; bill type, bill and checker come from the stored
        // record. An unknown id throws KeyNotFoundException from the indexer read.
        return Task.FromResult(_checkers[id] = _checkers[id] with { IsPassed = input.IsPassed, Remark = input.Remark });
    }

    public Task DeleteAsync(Guid id)
    {
        // An unknown id is ignored, with no error.
        _checkers.TryRemove(id, out _);
        return Task.CompletedTask;
    }

    public Task<FlowRecordCheckerDto> GetAsync(Guid id)
    {
        return Task.FromResult(_checkers[id]);
    }

    public Task<PagedResultDto<FlowRecordCheckerDto>> GetListAsync(FlowRecordCheckerGetListInput input)
    {
        var checkers = _checkers.Values.Where(x => input.CheckerId == null || x.CheckerId == input.CheckerId).ToList();
        // TotalCount counts matches before paging: 25 matches with SkipCount 20 and MaxResultCount
        // 10 give TotalCount 25 and 5 items.
        return Task.FromResult(new PagedResultDto<FlowRecordCheckerDto>(checkers.Count, checkers.Skip(input.SkipCount).Take(input.MaxResultCount).ToList()));
    }

    public Task<ListResultDto<FlowRecordCheckerDto>> GetBillListAsync(Guid billId)
    {
        return Task.FromResult(new ListResultDto<FlowRecordCheckerDto>(_checkers.Values.Where(x => x.BillId == billId).ToList()));
    }

    public Task<ListResultDto<FlowRecordCheckerDto>> GetDefaultListAsync(FlowRecordBillType billType)
    {
        // Only records without a bill count as defaults; GetBillListAsync never returns them,
        // because a null BillId never equals a Guid.
        return Task.FromResult(new ListResultDto<FlowRecordCheckerDto>(_checkers.Values.Where(x => x.BillId == null && x.BillType == billType).ToList()));
    }
}
