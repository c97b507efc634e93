using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class ChargeCodeDtoMapper
    {
        /// <summary>
        /// Converts a charge code dto to a domain layer object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"> </param>
        /// <returns>The domain layer object</returns>
        public static IChargeCode ToDomain(this ChargeCodeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IChargeCode>(dto.ChargeCodeId);

            domain.InjectFrom(dto);

            if (dto.VatCode != null)
                domain.VatCode = dto.VatCode.ToDomain(domainEntitiesProvider);

            return domain;
        }

        /// <summary>
        /// Converts a charge code domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static ChargeCodeDto ToDto(this IChargeCode domain)
        {
            var dto = new ChargeCodeDto();
            dto.InjectFrom(domain);

            dto.ChargeCodeId = domain.Id;

            if (domain.VatCode != null)
                dto.VatCode = domain.VatCode.ToDto();

            return dto;
        }
    }
}
