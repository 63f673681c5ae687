/*
 * Holds a refund query result in flat form. Amount and PromotionList reuse the SDK's nested types
 * from the query-by-out-refund-number response, so their shape follows that model.
 */
using Newtonsoft.Json;
using SKIT.FlurlHttpClient.Wechat.TenpayV3;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Models;
using System;
using System.Text.Json.Serialization;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class GetWechatPayRefundResponseDto
{
    public string RefundId { get; set; }
    public string OutRefundNumber { get; set; }
    public string TransactionId { get; set; }
    public string OutTradeNumber { get; set; }
    public string Channel { get; set; }
    public string UserReceivedAccount { get; set; }
    public string FundsAccount { get; set; }
    public GetRefundDomesticRefundByOutRefundNumberResponse.Types.Amount Amount { get; set; }
    public GetRefundDomesticRefundByOutRefundNumberResponse.Types.Promotion[] PromotionList { get; set; }
    public string Status { get; set; }

    /// <summary>
    /// Both the Newtonsoft and System.Text.Json attributes map this to success_time, so either
    /// serializer uses the same snake_case name. It is nullable, so an absent value stays null.
    /// </summary>
    [JsonProperty("success_time")]
    [JsonPropertyName("success_time")]
    public DateTimeOffset? SuccessTime { get; set; }

    /// <summary>
    /// This is not nullable, so a missing create_time deserializes as default(DateTimeOffset)
    /// rather than null.
    /// </summary>
    [JsonProperty("create_time")]
    [JsonPropertyName("create_time")]
    public DateTimeOffset CreateTime { get; set; }
}
