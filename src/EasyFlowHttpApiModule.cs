/*
 * Registers the EasyFlow HTTP API layer as an ABP module that depends on the application contracts
 * and ASP.NET Core MVC modules. Before services are built, it adds this assembly's controllers to
 * MVC. It then makes the EasyFlow localization resource inherit the ABP UI resource's texts.
 */
using Localization.Resources.AbpUi;
using Zalvotia.Ics.EasyFlow.Localization;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EasyFlow;

[DependsOn(
    typeof(EasyFlowApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class EasyFlowHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The IfNotExists form keeps the assembly from being added twice if another module
            // also registers it.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(EasyFlowHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<EasyFlowResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
