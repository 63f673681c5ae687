/*
 * Holds constant names for the Tenpay remote service and its lower-case module name.
 */
namespace QuaviNia.TaldeTia.Wechat.Tenpay;

public class TenpayRemoteServiceConsts
{
    public const string RemoteServiceName = "Tenpay";

    public const string ModuleName = "tenpay";
}
