/*
 * Finds a payment record by id in the Site:Payments configuration array, or throws a user-facing
 * not-found error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using QuaviNia.TaldeTia.Site.Application.Public.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.Site.Application.Public;

public class PaymentPublicAppService(IConfiguration configuration) : ApplicationService, IPaymentPublicAppService
{
    public Task<PaymentDto> GetAsync(Guid id)
    {
        // The whole array is bound again on every call, and a missing section gives null and so
        // the same error as an id that matches nothing.
        var payment = configuration.GetSection("Site:Payments").Get<PaymentDto[]>()?.FirstOrDefault(p => p.Id == id);
        // The exception is thrown when GetAsync is called, not stored in a faulted task.
        return payment == null
            ? throw new UserFriendlyException($"There is no payment record with id {id}.")
            : Task.FromResult(payment);
    }
}
