/*
 * Empty ABP module with no dependencies or configuration of its own.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class TenpayDomainSharedModule : AbpModule
{
}
