using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    /// <summary>
    /// Maps between VatCodeDto data transfer objects and domain objects.
    /// </summary>
    public static class VatCodeDtoMapper
    {
        /// <summary>
        /// Maps a data transfer object to a domain object.
        /// </summary>
        /// <param name="dto">The data transfer object to be mapped.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>Returns a mapped IVatCode object.</returns>
        public static IVatCode ToDomain(this VatCodeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IVatCode>(dto.VatCodeId);
            domain.InjectFrom(dto);

            if (dto.VatCodeRates != null)
            {
                foreach (var vatCodeRate in dto.VatCodeRates)
                {
                    domain.VatCodeRates.Add(vatCodeRate.ToDomain(domainEntitiesProvider));
                }
            }

            return domain;
        }

        /// <summary>
        /// Maps a domain object to a data transfer object.
        /// </summary>
        /// <param name="domain">The domain object to be mapped.</param>
        /// <returns>Returns a mapped VatCodeDto object.</returns>
        public static VatCodeDto ToDto(this IVatCode domain)
        {
            var dto = new VatCodeDto();
            dto.InjectFrom(domain);
            dto.VatCodeId = domain.Id;

            if (domain.VatCodeRates != null)
            {
                foreach (var vatCodeRate in domain.VatCodeRates)
                {
                    dto.VatCodeRates.Add(vatCodeRate.ToDto());
                }
            }

            return dto;
        }
    }
}
