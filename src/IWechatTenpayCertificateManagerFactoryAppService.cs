/*
 * Declares a factory that builds an SDK certificate manager from an app id string.
 */
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Settings;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public interface IWechatTenpayCertificateManagerFactoryAppService
{
    ICertificateManager Create(string appId);
}
