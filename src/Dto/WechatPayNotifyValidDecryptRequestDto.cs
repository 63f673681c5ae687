/*
 * Takes a payment record id plus a notification's timestamp, nonce, signature, serial number and
 * body, all as plain strings.
 */
using System;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class WechatPayNotifyValidDecryptRequestDto
{
    public Guid PaymentId { get; set; }
    public string Timestamp { get; set; }
    public string Nonce { get; set; }
    public string Signature { get; set; }
    public string SerialNumber { get; set; }
    public string Body { get; set; }
}
