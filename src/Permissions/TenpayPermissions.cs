/*
 * Holds Tenpay permission name constants. GetAll reflects over the public constants, so here it
 * returns only GroupName.
 */
using Volo.Abp.Reflection;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Permissions;

public class TenpayPermissions
{
    public const string GroupName = "Tenpay";

    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(TenpayPermissions));
    }
}
