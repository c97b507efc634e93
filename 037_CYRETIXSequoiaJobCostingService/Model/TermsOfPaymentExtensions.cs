/*
 * Maps terms of payment from a data record to a DTO and from a domain entity to a data record.
 * Both copy matching properties with InjectFrom. ToData also copies the domain Id into
 * TermsOfPaymentId, which InjectFrom cannot match by name.
 */
namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

    using Omu.ValueInjecter;

    public static class TermsOfPaymentExtensions
    {
        public static TermsOfPaymentDto ToDto(this IJobCostingTermsOfPaymentData data)
        {
            TermsOfPaymentDto dto = new TermsOfPaymentDto();

            dto.InjectFrom(data);

            return dto;
        }

        public static IJobCostingTermsOfPaymentData ToData(this ITermsOfPayment domain)
        {
            IJobCostingTermsOfPaymentData data = new JobCostingTermsOfPaymentData();

            data.InjectFrom(domain);
            data.TermsOfPaymentId = domain.Id;

            return data;
        }
    }
}
