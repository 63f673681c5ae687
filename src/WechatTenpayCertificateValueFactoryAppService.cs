/*
 * Turns a Base64 PKCS#12 certificate into the merchant's PEM private key and certificate serial
 * number, which the client factory passes on to the client for signing.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using QuaviNia.TaldeTia.Wechat.Tenpay.Dto;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class WechatTenpayCertificateValueFactoryAppService : IWechatTenpayCertificateValueFactoryAppService, ITransientDependency
{
    public CertificatePrivateKeyAndSerialNumberDto Create(string wxAppId, string pkcsCert, string platformPayId)
    {
        // platformPayId is the PKCS#12 password, so a wrong one throws CryptographicException, and
        // the key is loaded Exportable so it can be written out as PEM below.
        using var certificate = X509CertificateLoader.LoadPkcs12(
            Convert.FromBase64String(pkcsCert), platformPayId, X509KeyStorageFlags.Exportable);
        using var privateKey = certificate.GetRSAPrivateKey();
        return new CertificatePrivateKeyAndSerialNumberDto
        {
            PrivateKey = privateKey.ExportPkcs8PrivateKeyPem(),
            SerialNumber = certificate.SerialNumber
        };
    }
}
