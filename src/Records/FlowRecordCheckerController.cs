/*
 * Exposes the flow record checker service over HTTP under one route prefix. It supports create,
 * update, delete, single and paged reads, plus lists filtered by bill id or bill type. Each action
 * passes its arguments unchanged to the injected service and returns that service's task.
 * Validation, persistence and results therefore come from the service. The controller also
 * implements the same service interface, so its actions must match that interface.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.EasyFlow.Records.Dtos;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.EasyFlow.Enums;

namespace Zalvotia.Ics.EasyFlow.Records;

[RemoteService(Name = "EasyFlow")]
[Route("/api/ics/easy-flow/records/record-checker")]
public class FlowRecordCheckerController : EasyFlowController, IFlowRecordCheckerAppService
{
    private readonly IFlowRecordCheckerAppService _service;

    public FlowRecordCheckerController(IFlowRecordCheckerAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<FlowRecordCheckerDto> CreateAsync(CreateFlowRecordCheckerDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<FlowRecordCheckerDto> UpdateAsync(Guid id, UpdateFlowRecordCheckerDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<FlowRecordCheckerDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<FlowRecordCheckerDto>> GetListAsync(FlowRecordCheckerGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    /// <summary>
    /// Unlike the CRUD actions, the bill and default list actions are not virtual, so a subclass
    /// cannot override them.
    /// </summary>
    [HttpGet]
    [Route("bill-list/{billId}")]
    public Task<ListResultDto<FlowRecordCheckerDto>> GetBillListAsync(Guid billId)
    {
        return _service.GetBillListAsync(billId);
    }

    [HttpGet]
    [Route("default-list/{billType}")]
    public Task<ListResultDto<FlowRecordCheckerDto>> GetDefaultListAsync(FlowRecordBillType billType)
    {
        return _service.GetDefaultListAsync(billType);
    }
}
