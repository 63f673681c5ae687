/*
 * Holds a decrypted payment notification together with a Result flag.
 * IPayAppService.TransactionValidAndDecryptMessageAsync returns it, and Payer and Amount reuse the
 * SDK's TransactionResource event types.
 */
using Newtonsoft.Json;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Events;
using System;
using System.Text.Json.Serialization;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class WechatPayNotifyTransactionValidDecryptResponseDto
{
    public bool Result { get; set; }
    public string AppId { get; set; }
    public string OutTradeNumber { get; set; }
    public string TransactionId { get; set; }
    public string TradeType { get; set; }
    public string TradeState { get; set; }
    public string TradeStateDescription { get; set; }
    public string BankType { get; set; }
    public string Attachment { get; set; }

    /// <summary>
    /// Unlike the query DTOs, this is not nullable, so an absent success_time yields
    /// default(DateTimeOffset).
    /// </summary>
    [JsonProperty("success_time")]
    [JsonPropertyName("success_time")]
    public DateTimeOffset SuccessTime { get; set; }

    /// <summary>
    /// payer and amount are named explicitly for both serializers, while the string properties
    /// above keep default naming.
    /// </summary>
    [JsonProperty("payer")]
    [JsonPropertyName("payer")]
    public TransactionResource.Types.Payer Payer { get; set; }

    [JsonProperty("amount")]
    [JsonPropertyName("amount")]
    public TransactionResource.Types.Amount Amount { get; set; }
}
