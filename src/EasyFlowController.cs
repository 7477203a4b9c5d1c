/*
 * Gives EasyFlow controllers a shared base that resolves their localized texts from the
 * EasyFlowResource strings.
 */
using Zalvotia.Ics.EasyFlow.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.EasyFlow;

public abstract class EasyFlowController : AbpControllerBase
{
    protected EasyFlowController()
    {
        LocalizationResource = typeof(EasyFlowResource);
    }
}
