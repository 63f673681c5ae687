/*
 * Returns a fixed sample value of 42, and the second method gives the same value but requires an
 * authorized caller.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Samples;

public class SampleAppService : ApplicationService, ISampleAppService
{
    public Task<SampleDto> GetAsync()
    {
        return Task.FromResult(new SampleDto { Value = 42 });
    }

    [Authorize]
    public Task<SampleDto> GetAuthorizedAsync()
    {
        return Task.FromResult(new SampleDto { Value = 42 });
    }
}
