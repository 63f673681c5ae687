/*
 * Input for creating a JSAPI payment order. AppId (a Guid), OutTradeNumber, Description,
 * NotifyUrl, OpenId and an integer Amount are marked required. TimeExpire, Currency, the
 * SupportFaPiao flag, GoodsTag and Attach are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class CreateOrderByJsapiRequestDto
{
    [Required] public Guid AppId { get; set; }
    [Required] public string OutTradeNumber { get; set; }
    public string TimeExpire { get; set; }
    [Required] public string Description { get; set; }
    [Required] public string NotifyUrl { get; set; }
    [Required] public string OpenId { get; set; }
    [Required] public int Amount { get; set; }
    public string Currency { get; set; }
    public bool SupportFaPiao { get; set; }
    public string GoodsTag { get; set; }
    public string Attach { get; set; }
}
