/*
 * Builds a new payment client on every call from a payment record. The certificate is decoded
 * again each time, while the platform certificate manager comes from the shared per-app-id
 * factory.
 */
using QuaviNia.TaldeTia.Site.Application.Public.Dtos;
using SKIT.FlurlHttpClient.Wechat.TenpayV3;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class WechatTenpayHttpClientFactoryAppService(
    IWechatTenpayCertificateValueFactoryAppService certificateValueFactory,
    IWechatTenpayCertificateManagerFactoryAppService certificateManagerFactory)
    : IWechatTenpayHttpClientFactoryAppService, ITransientDependency
{
    public WechatTenpayClient Create(PaymentDto payment)
    {
        var certificate = certificateValueFactory.Create(payment.WxAppId, payment.PkcsCert, payment.PlatformPayId);
        return new WechatTenpayClient(new WechatTenpayClientOptions
        {
            MerchantId = payment.PlatformPayId,
            MerchantV3Secret = payment.ApiV3Key,
            MerchantCertificateSerialNumber = certificate.SerialNumber,
            MerchantCertificatePrivateKey = certificate.PrivateKey,
            PlatformCertificateManager = certificateManagerFactory.Create(payment.WxAppId)
        });
    }
}
