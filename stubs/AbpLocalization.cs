// Stand-in for ABP's Volo.Abp.Localization package, which no registry here serves: a localizable string keeps
// its resource type and name.
using System;

namespace Volo.Abp.Localization;

public class LocalizableString(Type resourceType, string name)
{
    public Type ResourceType { get; } = resourceType;

    public string Name { get; } = name;

    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
}
