// Stand-in for the wallet payment client library SKIT.FlurlHttpClient.Wechat.TenpayV3, which no registry here
// serves: only what this module uses, under the library's names. The payment platform behind the client is not
// rebuilt: the client answers from memory and signs with the merchant's key.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Models;
using SKIT.FlurlHttpClient.Wechat.TenpayV3.Settings;

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3
{
    public class WechatTenpayClientOptions
    {
        public string MerchantId { get; set; }
        public string MerchantV3Secret { get; set; }
        public string MerchantCertificateSerialNumber { get; set; }
        public string MerchantCertificatePrivateKey { get; set; }
        public ICertificateManager PlatformCertificateManager { get; set; }
    }

    public abstract class WechatTenpayResponse
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Only ErrorCode is checked in this stub, while the library's check also requires a 2xx
        /// HTTP status.
        /// </summary>
        public bool IsSuccessful() => string.IsNullOrEmpty(ErrorCode);
    }

    public class WechatTenpayClient(WechatTenpayClientOptions options)
    {
        /// <summary>
        /// Refunds live in one static map keyed only by refund number, shared by every client and
        /// merchant, where the library would send each call to the platform.
        /// </summary>
        private static readonly ConcurrentDictionary<string, CreateRefundDomesticRefundResponse> Refunds = new();

        public Task<CreatePayTransactionJsapiResponse> ExecuteCreatePayTransactionJsapiAsync(
            CreatePayTransactionJsapiRequest request)
        {
            // Only a total below 1 or an empty open id fails here, with the fixed code
            // PARAM_ERROR, whereas the library sends the order and returns the platform's own
            // error.
            return Task.FromResult(request.Amount.Total < 1 || string.IsNullOrEmpty(request.Payer.OpenId)
                ? new CreatePayTransactionJsapiResponse { ErrorCode = "PARAM_ERROR", ErrorMessage = "amount or payer invalid" }
                : new CreatePayTransactionJsapiResponse { PrepayId = "wx" + Guid.NewGuid().ToString("N") });
        }

        public IDictionary<string, string> GenerateParametersForJsapiPayRequest(string appId, string prepayId)
        {
            var timeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            var nonceStr = Guid.NewGuid().ToString("N");
            var package = "prepay_id=" + prepayId;
            using var rsa = RSA.Create();
            rsa.ImportFromPem(options.MerchantCertificatePrivateKey);
            var signature = rsa.SignData(Encoding.UTF8.GetBytes($"{appId}\n{timeStamp}\n{nonceStr}\n{package}\n"),
                HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return new Dictionary<string, string>
            {
                ["appId"] = appId, ["timeStamp"] = timeStamp, ["nonceStr"] = nonceStr, ["package"] = package,
                ["signType"] = "RSA", ["paySign"] = Convert.ToBase64String(signature)
            };
        }

        public Task<CreateRefundDomesticRefundResponse> ExecuteCreateRefundDomesticRefundAsync(
            CreateRefundDomesticRefundRequest request)
        {
            // A repeated refund number returns the first stored refund and ignores the new
            // request's fields, whereas the library forwards every call.
            return Task.FromResult(Refunds.GetOrAdd(request.OutRefundNumber,
                _ => new CreateRefundDomesticRefundResponse
                {
                    RefundId = Guid.NewGuid().ToString("N"), OutRefundNumber = request.OutRefundNumber,
                    TransactionId = request.TransactionId, OutTradeNumber = request.OutTradeNumber,
                    Status = "PROCESSING", Amount = request.Amount
                }));
        }

        public Task<GetRefundDomesticRefundByOutRefundNumberResponse> ExecuteGetRefundDomesticRefundByOutRefundNumberAsync(
            GetRefundDomesticRefundByOutRefundNumberRequest request)
        {
            return Task.FromResult(Refunds.TryGetValue(request.OutRefundNumber, out var refund)
                ? refund
                : new GetRefundDomesticRefundByOutRefundNumberResponse { ErrorCode = "RESOURCE_NOT_EXISTS", ErrorMessage = "refund not found" });
        }
    }
}

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3.Settings
{
    public interface ICertificateManager { }

    /// <summary>
    /// Holds no certificates, unlike the library's manager, which stores the platform certificates
    /// added to it.
    /// </summary>
    public class InMemoryCertificateManager : ICertificateManager { }
}

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3.Models
{
    public class CreatePayTransactionJsapiRequest
    {
        public string AppId { get; set; }
        public string OutTradeNumber { get; set; }
        public string Description { get; set; }
        public string NotifyUrl { get; set; }
        public Types.Amount Amount { get; set; }
        public Types.Payer Payer { get; set; }

        public static class Types
        {
            public class Amount { public int Total { get; set; } }
            public class Payer { public string OpenId { get; set; } }
        }
    }

    public class CreatePayTransactionJsapiResponse : WechatTenpayResponse
    {
        public string PrepayId { get; set; }
    }

    public class CreateRefundDomesticRefundRequest
    {
        public string TransactionId { get; set; }
        public string OutTradeNumber { get; set; }
        public string OutRefundNumber { get; set; }
        public string Reason { get; set; }
        public string NotifyUrl { get; set; }
        public Types.Amount Amount { get; set; }

        public static class Types
        {
            public class Amount : GetRefundDomesticRefundByOutRefundNumberResponse.Types.Amount { }
        }
    }

    public class GetRefundDomesticRefundByOutRefundNumberRequest
    {
        public string OutRefundNumber { get; set; }
    }

    public class CreateRefundDomesticRefundResponse : GetRefundDomesticRefundByOutRefundNumberResponse { }

    public class GetRefundDomesticRefundByOutRefundNumberResponse : WechatTenpayResponse
    {
        public string RefundId { get; set; }
        public string OutRefundNumber { get; set; }
        public string TransactionId { get; set; }
        public string OutTradeNumber { get; set; }
        public string Status { get; set; }
        public Types.Amount Amount { get; set; }

        public static class Types
        {
            public class Amount
            {
                public int Total { get; set; }
                public int Refund { get; set; }
                public string Currency { get; set; }
            }

            public class Promotion { }
        }
    }

    public class GetPayTransactionByOutTradeNumberResponse
    {
        public static class Types { public class Payer { } public class Amount { } public class Scene { } public class Promotion { } }
    }
}

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3.Events
{
    public class TransactionResource
    {
        public static class Types { public class Payer { } public class Amount { } }
    }

    public class RefundResource
    {
        public static class Types { public class Amount { } }
    }
}
