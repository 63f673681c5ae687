/*
 * Holds a payment transaction query result. Payer, Amount, Scene and PromotionList reuse the SDK's
 * nested types from the query-by-out-trade-number response, so changes to that model change this
 * DTO.
 */
using Newtonsoft.Json;
using SKIT.FlurlHttpClient.Wechat.TenpayV3;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Models;
using System;
using System.Text.Json.Serialization;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

public class GetWechatPayTransactionResponseDto
{
    public string MerchantId { get; set; }
    public string AppId { get; set; }
    public string OutTradeNumber { get; set; }
    public string TransactionId { get; set; }
    public string TradeType { get; set; }
    public string TradeState { get; set; }
    public string TradeStateDescription { get; set; }
    public string BankType { get; set; }
    public string Attachment { get; set; }

    /// <summary>
    /// Named success_time for both the Newtonsoft and System.Text.Json serializers. It is nullable
    /// here, while the notification DTO's SuccessTime is not.
    /// </summary>
    [JsonProperty("success_time")]
    [JsonPropertyName("success_time")]
    public DateTimeOffset? SuccessTime { get; set; }
    /// <summary>
    /// These four properties carry no name attributes, so each serializer applies its own default
    /// naming to them.
    /// </summary>
    public GetPayTransactionByOutTradeNumberResponse.Types.Payer Payer { get; set; }
    public GetPayTransactionByOutTradeNumberResponse.Types.Amount Amount { get; set; }
    public GetPayTransactionByOutTradeNumberResponse.Types.Scene Scene { get; set; }
    public GetPayTransactionByOutTradeNumberResponse.Types.Promotion[] PromotionList { get; set; }
}
