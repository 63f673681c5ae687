/*
 * Input for CreateOrderByJsapiAsync, which returns a string dictionary. PaymentId, OrderNo and an
 * integer Amount are marked required; Description is optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class CreateTenPayOrderRequestDto
{
    [Required] public Guid PaymentId { get; set; }
    [Required] public string OrderNo { get; set; }
    [Required] public int Amount { get; set; }
    public string Description { get; set; }
}
