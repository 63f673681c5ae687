/*
 * Starts the contracts module's application, prints each permission group it defines with its
 * display-name key, then resolves the sample service and prints the value it returns.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.TaldeTia.Wechat.Tenpay;
using QuaviNia.TaldeTia.Wechat.Tenpay.Samples;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;

using var application = AbpApplicationFactory.Create<TenpayApplicationContractsModule>();
application.Initialize();
foreach (var group in application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().GetGroups())
{
    Console.WriteLine($"Permission group: {group.Name} ({group.DisplayName.Name})");
}
var sample = await application.ServiceProvider.GetRequiredService<ISampleAppService>().GetAsync();
Console.WriteLine($"Sample value: {sample.Value}");
