using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    /// <summary>
    /// Defines the methods that map a chargeable dimension contract to its associated domain entity.
    /// </summary>
    public static class ChargeableDimensionDtoMapper
    {
        /// <summary>
        /// Maps the provided chargeable dimension contract to the equivalent chargeable dimension domain entity.
        /// </summary>
        /// <param name="dto">The chargeable dimension contract to map.</param>
        /// <param name="domainEntitiesProvider">The domain entity provider enabling the creation of sequoia entities.</param>
        /// <returns>Returns the mapped chargeable dimension domain entity.</returns>
        public static IChargeableDimension ToDomain(this ChargeableDimensionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IChargeableDimension domain = domainEntitiesProvider.CreateSequoiaEntity<IChargeableDimension>(dto.Id);
            domain.InjectFrom(dto);

            if (dto.PackageKind != null)
            {
                domain.PackageKind = PackageKindLookupDtoMapper.ToDomain(dto.PackageKind, domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// Maps the provided chargeable dimension domain entity to the equivalent chargeable dimension contract.
        /// </summary>
        /// <param name="domain">The chargeable dimension domain entity to map.</param>
        /// <returns>Returns the mapped chargeable dimension contract.</returns>
        public static ChargeableDimensionDto ToDto(this IChargeableDimension domain)
        {
            ChargeableDimensionDto dto = new ChargeableDimensionDto();
            dto.InjectFrom(domain);

            if (domain.PackageKind != null)
            {
                dto.PackageKind = PackageKindLookupDtoMapper.ToDto(domain.PackageKind);
            }

            return dto;
        }
    }
}
