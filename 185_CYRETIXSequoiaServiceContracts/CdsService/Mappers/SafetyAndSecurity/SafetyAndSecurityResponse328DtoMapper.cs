/*
 * Converts a 328 response between DTO and domain form using ValueInjecter's copy of properties
 * with matching names and types, with the differently named id handled explicitly in each
 * direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse328DtoMapper
    {
        public static ISafetyAndSecurityResponse328 ToDomain(this SafetyAndSecurityResponse328Dto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse328>(dto.SafetyAndSecurityResponse328Id);

            domain.InjectFrom(dto);

            return domain;
        }

        public static SafetyAndSecurityResponse328Dto ToDto(this ISafetyAndSecurityResponse328 domain)
        {
            if (domain == null) return null;

            var dto = new SafetyAndSecurityResponse328Dto();
            dto.InjectFrom(domain);
            // Assigned after injection because the DTO's id property name differs from Id, so
            // injection alone would not fill it.
            dto.SafetyAndSecurityResponse328Id = domain.Id;
            return dto;
        }
    }
}
