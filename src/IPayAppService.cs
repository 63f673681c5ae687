/*
 * Declares the payment service. CreateOrderByJsapiAsync takes a CreateTenPayOrderRequestDto and
 * returns a string dictionary. TransactionValidAndDecryptMessageAsync validates and decrypts a
 * notification into WechatPayNotifyTransactionValidDecryptResponseDto.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using QuaviNia.TaldeTia.Wechat.Tenpay.Dto;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public interface IPayAppService : IApplicationService
{
    /// <summary>
    /// 通过支付接口创建微信支付订单
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    Task<IDictionary<string, string>> CreateOrderByJsapiAsync(CreateTenPayOrderRequestDto input);

    /// <summary>
    /// 微信支付通知验证解密报文
    /// </summary>
    /// <param name="input"></param>
    /// <returns>微信支付订单查询响应</returns>
    Task<WechatPayNotifyTransactionValidDecryptResponseDto> TransactionValidAndDecryptMessageAsync(
        WechatPayNotifyValidDecryptRequestDto input);
}
