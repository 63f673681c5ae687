/*
 * Places a JSAPI payment order for the signed-in payer and turns the returned prepay id into
 * signed parameters for the client-side pay call. The payment record picked by PaymentId supplies
 * the app id and notify URL and, through the client factory, the merchant credentials. The payer
 * is taken from the current user's openid claim.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.Site.Application.Public;
using QuaviNia.TaldeTia.Wechat.Tenpay.Dto;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Models;
using Volo.Abp;
using Volo.Abp.Application.Services;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class PayAppService(
    IPaymentPublicAppService paymentAppService,
    IWechatTenpayHttpClientFactoryAppService clientFactory,
    ICurrentUser currentUser)
    : ApplicationService, IPayAppService
{
    public async Task<IDictionary<string, string>> CreateOrderByJsapiAsync(CreateTenPayOrderRequestDto input)
    {
        var payment = await paymentAppService.GetAsync(input.PaymentId);
        var client = clientFactory.Create(payment);
        var response = await client.ExecuteCreatePayTransactionJsapiAsync(new CreatePayTransactionJsapiRequest
        {
            AppId = payment.WxAppId,
            OutTradeNumber = input.OrderNo,
            Description = input.Description,
            NotifyUrl = payment.NotifyUrl,
            Amount = new CreatePayTransactionJsapiRequest.Types.Amount { Total = input.Amount },
            Payer = new CreatePayTransactionJsapiRequest.Types.Payer { OpenId = currentUser.FindClaim("openid")?.Value }
        });
        // A failed order becomes a UserFriendlyException that carries the client's error code, for
        // example PARAM_ERROR, so callers see the platform code and not a raw response.
        if (!response.IsSuccessful())
        {
            throw new UserFriendlyException(response.ErrorMessage, response.ErrorCode);
        }

        return client.GenerateParametersForJsapiPayRequest(payment.WxAppId, response.PrepayId);
    }

    public Task<WechatPayNotifyTransactionValidDecryptResponseDto> TransactionValidAndDecryptMessageAsync(
        WechatPayNotifyValidDecryptRequestDto input)
    {
        throw new NotImplementedException();
    }
}
