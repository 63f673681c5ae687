/*
 * One configured payment record, where PlatformPayId is both the merchant id and the password of
 * the Base64 PKCS#12 PkcsCert.
 */
using System;

namespace QuaviNia.TaldeTia.Site.Application.Public.Dtos;

public class PaymentDto
{
    public Guid Id { get; set; }
    public string WxAppId { get; set; }
    public string PlatformPayId { get; set; }
    public string PkcsCert { get; set; }
    public string ApiV3Key { get; set; }
    public string NotifyUrl { get; set; }
}
