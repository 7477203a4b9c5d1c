/*
 * Contract for checker records with no per-user restriction. It covers creating and deleting
 * records, setting their verdict, paging them with an optional checker filter, and listing them by
 * bill or as bill-type defaults. MyFlowRecordCheckerAppService builds its user-scoped operations
 * on it.
 */
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.EasyFlow.Enums;
using Zalvotia.Ics.EasyFlow.Records.Dtos;

namespace Zalvotia.Ics.EasyFlow.Records;

public interface IFlowRecordCheckerAppService
{
    Task<FlowRecordCheckerDto> CreateAsync(CreateFlowRecordCheckerDto input);

    Task<FlowRecordCheckerDto> UpdateAsync(Guid id, UpdateFlowRecordCheckerDto input);

    Task DeleteAsync(Guid id);

    Task<FlowRecordCheckerDto> GetAsync(Guid id);

    Task<PagedResultDto<FlowRecordCheckerDto>> GetListAsync(FlowRecordCheckerGetListInput input);

    Task<ListResultDto<FlowRecordCheckerDto>> GetBillListAsync(Guid billId);

    Task<ListResultDto<FlowRecordCheckerDto>> GetDefaultListAsync(FlowRecordBillType billType);
}
