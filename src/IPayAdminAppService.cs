/*
 * Declares the admin refund service. One method submits a domestic refund from a
 * RefundOrderRequestDto, and the other looks a refund up by its out-refund number. Both return the
 * SDK's response models directly rather than local DTOs.
 */
using Microsoft.AspNetCore.Authorization;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Models;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using QuaviNia.TaldeTia.Wechat.Tenpay.Tenpay.Admin.Dto;

namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public interface IPayAdminAppService : IApplicationService
{
    /// <summary>
    /// 申请微信支付退款
    /// <a href="https://pay.weixin.qq.com/doc/v3/merchant/4012791871">文档链接</a>
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    Task<CreateRefundDomesticRefundResponse> CreateRefunds(RefundOrderRequestDto input);

    /// <summary>
    /// 查询退款订单
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    Task<GetRefundDomesticRefundByOutRefundNumberResponse> GetRefundByRefundNo(
        GetRefundOrderByRefundNoRequestDto input);
}
