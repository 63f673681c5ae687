/*
 * Creates and looks up refunds for one configured payment record. Each call first loads the record
 * by PaymentId and builds a new payment client from it, then forwards the request. The client's
 * response is returned as it is, with no success check, so a failed refund or lookup shows only
 * through IsSuccessful and ErrorCode.
 */
using System.Threading.Tasks;
using QuaviNia.TaldeTia.Site.Application.Public;
using QuaviNia.TaldeTia.Wechat.Tenpay.Tenpay.Admin.Dto;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Models;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class PayAdminAppService(
    IPaymentPublicAppService paymentAppService,
    IWechatTenpayHttpClientFactoryAppService clientFactory)
    : ApplicationService, IPayAdminAppService
{
    public async Task<CreateRefundDomesticRefundResponse> CreateRefunds(RefundOrderRequestDto input)
    {
        // An unknown PaymentId throws UserFriendlyException here, before any client is built.
        var client = clientFactory.Create(await paymentAppService.GetAsync(input.PaymentId));
        return await client.ExecuteCreateRefundDomesticRefundAsync(new CreateRefundDomesticRefundRequest
        {
            TransactionId = input.TransactionId,
            OutTradeNumber = input.OutTradeNumber,
            OutRefundNumber = input.OutRefundNumber,
            Reason = input.Reason,
            NotifyUrl = input.NotifyUrl,
            Amount = new CreateRefundDomesticRefundRequest.Types.Amount { Total = input.Total, Refund = input.Refund, Currency = "CNY" }
        });
    }

    public async Task<GetRefundDomesticRefundByOutRefundNumberResponse> GetRefundByRefundNo(
        GetRefundOrderByRefundNoRequestDto input)
    {
        var client = clientFactory.Create(await paymentAppService.GetAsync(input.PaymentId));
        return await client.ExecuteGetRefundDomesticRefundByOutRefundNumberAsync(
            new GetRefundDomesticRefundByOutRefundNumberRequest { OutRefundNumber = input.OutRefundNumber });
    }
}
