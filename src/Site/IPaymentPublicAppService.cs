/*
 * Looks up a payment record's merchant and app settings by its id.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.Site.Application.Public.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.Site.Application.Public;

public interface IPaymentPublicAppService : IApplicationService
{
    Task<PaymentDto> GetAsync(Guid id);
}
