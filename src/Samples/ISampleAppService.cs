/*
 * Declares an ABP application service contract whose two asynchronous methods each return a
 * SampleDto.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.Wechat.Tenpay.Samples;

public interface ISampleAppService : IApplicationService
{
    Task<SampleDto> GetAsync();

    Task<SampleDto> GetAuthorizedAsync();
}
