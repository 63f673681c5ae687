using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.TaldeTia.Wechat.Tenpay.Localization;
using QuaviNia.TaldeTia.Wechat.Tenpay.Permissions;
using QuaviNia.TaldeTia.Wechat.Tenpay.Samples;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Tests;

public class TenpayModuleTests
{
    [Fact]
    public async Task Host_defines_the_Tenpay_permission_group_and_serves_the_sample()
    {
        using var application = AbpApplicationFactory.Create<TenpayApplicationContractsModule>();
        application.Initialize();
        var group = Assert.Single(application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().GetGroups());
        Assert.Equal(TenpayPermissions.GroupName, group.Name);
        Assert.Equal(typeof(TenpayResource), group.DisplayName.ResourceType);
        Assert.Equal("Permission:Tenpay", group.DisplayName.Name);
        Assert.Equal(new[] { "Tenpay" }, TenpayPermissions.GetAll());
        Assert.Equal(42, (await application.ServiceProvider.GetRequiredService<ISampleAppService>().GetAsync()).Value);
    }
}
