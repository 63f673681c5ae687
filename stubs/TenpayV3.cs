// Stand-in for the wallet payment client library SKIT.FlurlHttpClient.Wechat.TenpayV3, which no registry here
// serves: only what this module uses, under the library's names.
namespace SKIT.FlurlHttpClient.Wechat.TenpayV3
{
    public class WechatTenpayClient
    {
    }
}

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3.Settings
{
    public interface ICertificateManager
    {
    }
}

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3.Models
{
    public class CreateRefundDomesticRefundResponse
    {
    }

    public class GetRefundDomesticRefundByOutRefundNumberResponse
    {
        public static class Types
        {
            public class Amount { }

            public class Promotion { }
        }
    }

    public class GetPayTransactionByOutTradeNumberResponse
    {
        public static class Types
        {
            public class Payer { }

            public class Amount { }

            public class Scene { }

            public class Promotion { }
        }
    }
}

namespace SKIT.FlurlHttpClient.Wechat.TenpayV3.Events
{
    public class TransactionResource
    {
        public static class Types
        {
            public class Payer { }

            public class Amount { }
        }
    }

    public class RefundResource
    {
        public static class Types
        {
            public class Amount { }
        }
    }
}
