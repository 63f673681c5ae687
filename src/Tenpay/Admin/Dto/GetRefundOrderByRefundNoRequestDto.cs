/*
 * Input for looking up a refund by its out-refund number under a payment Guid. Both fields are
 * required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Tenpay.Admin.Dto;

public class GetRefundOrderByRefundNoRequestDto
{
    [Required] public Guid PaymentId { get; set; }
    [Required] public string OutRefundNumber { get; set; }
}
