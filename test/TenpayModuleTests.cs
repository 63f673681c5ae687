/*
 * Runs the contracts module against an in-memory configuration with one payment record, whose
 * certificate is a freshly made self-signed RSA key exported as PKCS#12 with the merchant id as
 * password. This matches how the certificate value factory reads PlatformPayId. The tests then
 * check permission setup, the sample service, JSAPI order signing, order failures, the certificate
 * factories and refund lookup through resolved services. Each test gets its own application, built
 * in the constructor and disposed afterwards, while the certificate and PaymentId are shared
 * statics.
 */
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.TaldeTia.Wechat.Tenpay.Dto;
using QuaviNia.TaldeTia.Wechat.Tenpay.Localization;
using QuaviNia.TaldeTia.Wechat.Tenpay.Permissions;
using QuaviNia.TaldeTia.Wechat.Tenpay.Samples;
using QuaviNia.TaldeTia.Wechat.Tenpay.Tenpay.Admin.Dto;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Tests;

public class TenpayModuleTests : IDisposable
{
    /// <summary>
    /// Payment is the key prefix for the first element of the Site:Payments array, so keys read
    /// Site:Payments:0:Id and so on.
    /// </summary>
    private const string MerchantId = "1900000109", Payment = "Site:Payments:0:";
    private static readonly Guid PaymentId = Guid.NewGuid();
    /// <summary>
    /// The certificate keeps its private key, so the signing test can verify paySign against its
    /// public key.
    /// </summary>
    private static readonly X509Certificate2 Certificate =
        new CertificateRequest("CN=" + MerchantId, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(1));
    private static readonly string PkcsCert = Convert.ToBase64String(Certificate.Export(X509ContentType.Pkcs12, MerchantId));

    /// <summary>
    /// ReplaceConfiguration swaps in this in-memory configuration, so the payment lookup sees
    /// exactly this one record.
    /// </summary>
    private readonly IAbpApplicationWithInternalServiceProvider _application =
        AbpApplicationFactory.Create<TenpayApplicationContractsModule>(options => options.Services.ReplaceConfiguration(
            new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                [Payment + "Id"] = PaymentId.ToString(),
                [Payment + "WxAppId"] = "wx-app",
                [Payment + "PlatformPayId"] = MerchantId,
                [Payment + "PkcsCert"] = PkcsCert,
                [Payment + "ApiV3Key"] = "api-v3-key",
                [Payment + "NotifyUrl"] = "https://localhost/notify"
            }).Build()));

    public TenpayModuleTests() => _application.Initialize();

    public void Dispose() => _application.Dispose();

    private T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task Host_defines_the_Tenpay_permission_group_and_serves_the_sample()
    {
        // Single requires the module to define exactly one permission group.
        var group = Assert.Single(Get<PermissionDefinitionManager>().GetGroups());
        Assert.Equal(TenpayPermissions.GroupName, group.Name);
        Assert.Equal(typeof(TenpayResource), group.DisplayName.ResourceType);
        Assert.Equal("Permission:Tenpay", group.DisplayName.Name);
        Assert.Equal(new[] { "Tenpay" }, TenpayPermissions.GetAll());
        Assert.Equal(42, (await Get<ISampleAppService>().GetAsync()).Value);
    }

    [Fact]
    public async Task Order_returns_JSAPI_parameters_signed_with_the_merchant_key()
    {
        // The current user is read from Thread.CurrentPrincipal, so this openid claim becomes the
        // order's payer.
        Thread.CurrentPrincipal = new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim("openid", "payer") }));
        var parameters = await Get<IPayAppService>().CreateOrderByJsapiAsync(
            new CreateTenPayOrderRequestDto { PaymentId = PaymentId, OrderNo = "order-1", Amount = 100, Description = "Tea" });
        Assert.Equal("wx-app", parameters["appId"]);
        Assert.StartsWith("prepay_id=wx", parameters["package"]);
        // Rebuilds the signed message, in which app id, timestamp, nonce and package are each
        // followed by a newline, and checks paySign against the certificate's public key.
        var message = $"wx-app\n{parameters["timeStamp"]}\n{parameters["nonceStr"]}\n{parameters["package"]}\n";
        Assert.True(Certificate.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(message),
            Convert.FromBase64String(parameters["paySign"]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }

    [Fact]
    public async Task Order_without_a_payer_or_for_an_unknown_payment_record_fails()
    {
        // With no principal there is no openid, so the order call rejects the order with
        // PARAM_ERROR.
        Thread.CurrentPrincipal = null;
        var input = new CreateTenPayOrderRequestDto { PaymentId = PaymentId, OrderNo = "order-2", Amount = 100 };
        var error = await Assert.ThrowsAsync<UserFriendlyException>(() => Get<IPayAppService>().CreateOrderByJsapiAsync(input));
        Assert.Equal("PARAM_ERROR", error.Code);
        // A new random id matches no configured record, so the payment lookup itself throws.
        input.PaymentId = Guid.NewGuid();
        await Assert.ThrowsAsync<UserFriendlyException>(() => Get<IPayAppService>().CreateOrderByJsapiAsync(input));
    }

    [Fact]
    public void Certificate_factories_check_the_password_and_keep_one_manager_per_app_id()
    {
        // A wrong password fails to open the PKCS#12 data.
        Assert.ThrowsAny<CryptographicException>(
            () => Get<IWechatTenpayCertificateValueFactoryAppService>().Create("wx-app", PkcsCert, "wrong"));
        var managers = Get<IWechatTenpayCertificateManagerFactoryAppService>();
        // A second resolve of the singleton factory still returns the same manager for wx-a.
        Assert.Same(managers.Create("wx-a"), Get<IWechatTenpayCertificateManagerFactoryAppService>().Create("wx-a"));
        Assert.NotSame(managers.Create("wx-a"), managers.Create("wx-b"));
    }

    [Fact]
    public async Task Refund_is_found_by_its_refund_number_and_an_unused_number_is_not()
    {
        var refunds = Get<IPayAdminAppService>();
        // Total 1000 and Refund 250 should come back unchanged, with CNY added by the admin
        // service.
        var refund = await refunds.CreateRefunds(new RefundOrderRequestDto
        {
            PaymentId = PaymentId, OutTradeNumber = "order-1", OutRefundNumber = "refund-1", Total = 1000, Refund = 250
        });
        var lookup = new GetRefundOrderByRefundNoRequestDto { PaymentId = PaymentId, OutRefundNumber = "refund-1" };
        var found = await refunds.GetRefundByRefundNo(lookup);
        Assert.Equal((refund.RefundId, "PROCESSING", 1000, 250, "CNY"),
            (found.RefundId, found.Status, found.Amount.Total, found.Amount.Refund, found.Amount.Currency));
        // refund-0 was never created, so the lookup returns an error response instead of throwing.
        lookup.OutRefundNumber = "refund-0";
        Assert.False((await refunds.GetRefundByRefundNo(lookup)).IsSuccessful());
    }
}
