/*
 * Exposes a narrower checker API under its own route for reading one record, reading a paged list
 * and updating. Each action is passed straight to the injected service.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.EasyFlow.Records.Dtos;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.EasyFlow.Records;

[RemoteService(Name = "EasyFlow")]
[Route("/api/ics/easy-flow/records/my-checker")]
public class MyFlowRecordCheckerController : EasyFlowController, IMyFlowRecordCheckerAppService
{
    private readonly IMyFlowRecordCheckerAppService _service;

    public MyFlowRecordCheckerController(IMyFlowRecordCheckerAppService service)
    {
        _service = service;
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
    /// Update is mapped to POST on the id route here, not PUT as in the full checker controller, so
    /// clients of this route must send POST.
    /// </summary>
    [HttpPost]
    [Route("{id}")]
    public Task<FlowRecordCheckerDto> UpdateAsync(Guid id, UpdateFlowRecordCheckerDto input)
    {
        return _service.UpdateAsync(id, input);
    }
}
