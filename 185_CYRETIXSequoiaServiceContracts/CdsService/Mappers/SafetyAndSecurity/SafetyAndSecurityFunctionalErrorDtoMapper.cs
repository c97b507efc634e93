/*
 * Converts one functional error between DTO and domain form with ValueInjecter, which copies
 * properties whose names and types match. The 305 and 316 response mappers call both methods once
 * for each error in their collections.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityFunctionalErrorDtoMapper
    {
        public static ISafetyAndSecurityFunctionalError ToDomain(this SafetyAndSecurityFunctionalErrorDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityFunctionalError>(dto.SafetyAndSecurityFunctionalErrorId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static SafetyAndSecurityFunctionalErrorDto ToDto(this ISafetyAndSecurityFunctionalError domain)
        {
            if (domain == null) return null;

            var dto = new SafetyAndSecurityFunctionalErrorDto();
            dto.InjectFrom(domain);
            // Copied by hand because the DTO's id property is named differently from Id, so name
            // matching during injection leaves it unset.
            dto.SafetyAndSecurityFunctionalErrorId = domain.Id;
            return dto;
        }
    }
}
