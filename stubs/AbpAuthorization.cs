// Stand-in for ABP's Volo.Abp.Authorization package, which no registry here serves: the permission definition
// provider base, and the host's part of running the registered providers and keeping the groups they define.
using System.Collections.Generic;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Authorization
{
    public class AbpAuthorizationModule : AbpModule { }
}

namespace Volo.Abp.Authorization.Permissions
{
    public interface IPermissionDefinitionProvider
    {
        void Define(IPermissionDefinitionContext context);
    }

    public abstract class PermissionDefinitionProvider : IPermissionDefinitionProvider, ITransientDependency
    {
        public abstract void Define(IPermissionDefinitionContext context);
    }

    public interface IPermissionDefinitionContext
    {
        PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null);
    }

    public record PermissionGroupDefinition(string Name, LocalizableString DisplayName);

    public class PermissionDefinitionManager : IPermissionDefinitionContext, ISingletonDependency
    {
        private readonly List<PermissionGroupDefinition> _groups = new();

        public PermissionDefinitionManager(IEnumerable<IPermissionDefinitionProvider> providers)
        {
            foreach (var provider in providers)
            {
                provider.Define(this);
            }
        }

        public PermissionGroupDefinition AddGroup(string name, LocalizableString displayName = null)
        {
            // Duplicate group names are kept here as separate entries, while ABP's permission
            // definition context throws when a group name is added twice.
            _groups.Add(new PermissionGroupDefinition(name, displayName));
            return _groups[^1];
        }

        public IReadOnlyList<PermissionGroupDefinition> GetGroups() => _groups;
    }
}
