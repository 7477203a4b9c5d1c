/*
 * A narrower contract for reading, paging and deciding checker records, with no create, delete or
 * bill lookups.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.EasyFlow.Records.Dtos;

namespace Zalvotia.Ics.EasyFlow.Records;

public interface IMyFlowRecordCheckerAppService
{
    Task<FlowRecordCheckerDto> GetAsync(Guid id);

    Task<PagedResultDto<FlowRecordCheckerDto>> GetListAsync(FlowRecordCheckerGetListInput input);

    Task<FlowRecordCheckerDto> UpdateAsync(Guid id, UpdateFlowRecordCheckerDto input);
}
