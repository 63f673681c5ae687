/*
 * Registers the Tenpay permission group with ABP under a display name localized through
 * TenpayResource. It adds no individual permissions to the group.
 */
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;
using QuaviNia.TaldeTia.Wechat.Tenpay.Localization;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Permissions;

public class TenpayPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        context.AddGroup(TenpayPermissions.GroupName, L("Permission:Tenpay"));
    }

    /// <summary>
    /// Resolves the given key against TenpayResource when the text is displayed.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<TenpayResource>(name);
    }
}
