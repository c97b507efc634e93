using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    /// <summary>
    /// Maps between VatCodeRateDto data transfer objects and domain objects.
    /// </summary>
    public static class VatCodeRateDtoMapper
    {
        /// <summary>
        /// Maps a data transfer object to a domain object.
        /// </summary>
        /// <param name="dto">The data transfer object to be mapped.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>Returns a mapped IVatCodeRate object.</returns>
        public static IVatCodeRate ToDomain(this VatCodeRateDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IVatCodeRate>(dto.VatCodeRateId);
            domain.InjectFrom(dto);

            return domain;
        }

        /// <summary>
        /// Maps a domain object to a data transfer object.
        /// </summary>
        /// <param name="domain">The domain object to be mapped.</param>
        /// <returns>Returns a mapped VatCodeRateDto object.</returns>
        public static VatCodeRateDto ToDto(this IVatCodeRate domain)
        {
            var dto = new VatCodeRateDto();
            dto.InjectFrom(domain);
            dto.VatCodeRateId = domain.Id;

            return dto;
        }
    }
}
