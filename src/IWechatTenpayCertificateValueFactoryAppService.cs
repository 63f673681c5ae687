/*
 * Declares a factory that turns an app id, a pkcsCert string and a platform pay id into a private
 * key and serial number pair.
 */
using Volo.Abp.Application.Services;
using QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public interface IWechatTenpayCertificateValueFactoryAppService
{
    CertificatePrivateKeyAndSerialNumberDto Create(string wxAppId, string pkcsCert, string platformPayId);
}
