/*
 * Declares a factory that builds a WechatTenpayClient from a PaymentDto in the Site contracts.
 */
using SKIT.FlurlHttpClient.Wechat.TenpayV3;
using Volo.Abp.Application.Services;
using QuaviNia.TaldeTia.Site.Application.Public.Dtos;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public interface IWechatTenpayHttpClientFactoryAppService
{
    WechatTenpayClient Create(PaymentDto payment);
}
