// Stand-in for ABP's Volo.Abp.Localization package, which no registry here serves: a localizable string keeps
// its resource type and name.
using System;

namespace Volo.Abp.Localization;

public record LocalizableString(Type ResourceType, string Name)
{
    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
}
