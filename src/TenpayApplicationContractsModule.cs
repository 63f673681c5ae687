/*
 * Declares the Tenpay application contracts ABP module. Its empty body means its only effect is
 * loading the listed dependencies, including the Site contracts module.
 */
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

[DependsOn(
    typeof(TenpayDomainSharedModule),
    typeof(AbpDddApplicationContractsModule),
    typeof(AbpAuthorizationModule),

    typeof(Site.SiteApplicationContractsModule)
    )]
public class TenpayApplicationContractsModule : AbpModule
{

}
