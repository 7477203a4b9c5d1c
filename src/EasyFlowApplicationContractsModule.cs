/*
 * An empty ABP module that registers and configures nothing itself.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.EasyFlow;

public class EasyFlowApplicationContractsModule : AbpModule
{
}
