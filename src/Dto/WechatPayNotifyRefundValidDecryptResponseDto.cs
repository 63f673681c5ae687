/*
 * Holds the fields of a decrypted refund notification. Amount is typed from the SDK's
 * RefundResource event model.
 */
using Newtonsoft.Json;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Events;
using System;
using System.Text.Json.Serialization;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class WechatPayNotifyRefundValidDecryptResponseDto
{
    public string OutTradeNumber { get; set; }
    public string TransactionId { get; set; }
    public string OutRefundNumber { get; set; }
    public string RefundId { get; set; }
    public string RefundStatus { get; set; }

    /// <summary>
    /// It is nullable and named success_time for both JSON serializers.
    /// </summary>
    [JsonProperty("success_time")]
    [JsonPropertyName("success_time")]
    public DateTimeOffset? SuccessTime { get; set; }
    public string UserReceivedAccount { get; set; }
    public RefundResource.Types.Amount Amount { get; set; }
}
