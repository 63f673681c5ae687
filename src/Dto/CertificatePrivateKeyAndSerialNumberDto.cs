/*
 * Carries a private key and its serial number as two plain strings.
 */
namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class CertificatePrivateKeyAndSerialNumberDto
{
    public string PrivateKey { get; set; }

    public string SerialNumber { get; set; }
}
