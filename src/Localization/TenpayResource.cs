/*
 * Empty type that the tests expect as the permission group's localization resource.
 */
namespace QuaviNia.TaldeTia.Wechat.Tenpay.Localization;

public class TenpayResource
{
}
