// Stand-in for ABP's Volo.Abp.Ddd.Application and .Contracts packages, which no registry here serves:
// only what this module uses, under ABP's names.
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule { }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService { }

    public abstract class ApplicationService : IApplicationService, ITransientDependency { }
}
