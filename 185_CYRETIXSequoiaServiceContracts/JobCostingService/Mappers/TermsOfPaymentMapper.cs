using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    /// <summary>
    /// Maps between TermsOfPaymentDto data transfer objects and domain objects.
    /// </summary>
    public static class TermsOfPaymentMapper
    {
        /// <summary>
        /// Maps a data transfer object to a domain object.
        /// </summary>
        /// <param name="dto">The data transfer object to be mapped.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>Returns a mapped ITermsOfPayment object.</returns>
        public static ITermsOfPayment ToDomain(this TermsOfPaymentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITermsOfPayment>(dto.TermsOfPaymentId);
            domain.InjectFrom(dto);

            return domain;
        }

        /// <summary>
        /// Maps a domain object to a data transfer object.
        /// </summary>
        /// <param name="domain">The domain object to be mapped.</param>
        /// <returns>Returns a mapped TermsOfPaymentDto object.</returns>
        public static TermsOfPaymentDto ToDto(this ITermsOfPayment domain)
        {
            var dto = new TermsOfPaymentDto();
            dto.InjectFrom(domain);
            dto.TermsOfPaymentId = domain.Id;

            return dto;
        }
    }
}
