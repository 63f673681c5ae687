/*
 * Input for CreateRefunds. PaymentId and OutRefundNumber are required, while TransactionId and
 * OutTradeNumber are both optional. Total and Refund are integer amounts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Tenpay.Admin.Dto;

public class RefundOrderRequestDto
{
    [Required] public Guid PaymentId { get; set; }

    public string TransactionId { get; set; }

    public string OutTradeNumber { get; set; }

    [Required] public string OutRefundNumber { get; set; }

    public string Reason { get; set; }

    public string NotifyUrl { get; set; }

    public int Total { get; set; }

    public int Refund { get; set; }
}
