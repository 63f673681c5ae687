/*
 * Carries refund input: an AppId Guid, the transaction and out-refund numbers, order and refund
 * amounts as integers, a reason and a notify URL.
 */
using System;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class WechatPayRefundRequestDto
{
    public Guid AppId { get; set; }

    public string TransactionId { get; set; }

    public string OutRefundNumber { get; set; }

    public int OrderAmount { get; set; }

    public int RefundAmount { get; set; }

    public string Reason { get; set; }

    public string NotifyUrl { get; set; }
}
