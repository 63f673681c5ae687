// Stand-in for ABP's Volo.Abp.Security package, which no registry here serves: the current user's claims, read
// from Thread.CurrentPrincipal as ABP's default principal accessor does outside a web request.
using System.Security.Claims;
using System.Threading;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Users;

public interface ICurrentUser
{
    Claim FindClaim(string claimType);
}

public class CurrentUser : ICurrentUser, ITransientDependency
{
    public Claim FindClaim(string claimType) => (Thread.CurrentPrincipal as ClaimsPrincipal)?.FindFirst(claimType);
}
