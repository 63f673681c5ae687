/*
 * Hands out one platform certificate manager per app id, kept for the process lifetime by this
 * singleton, so equal app ids share an instance.
 */
using System.Collections.Concurrent;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Settings;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class WechatTenpayCertificateManagerFactoryAppService : IWechatTenpayCertificateManagerFactoryAppService, ISingletonDependency
{
    private readonly ConcurrentDictionary<string, ICertificateManager> _managers = new();

    public ICertificateManager Create(string appId)
    {
        return _managers.GetOrAdd(appId, _ => new InMemoryCertificateManager());
    }
}
