/*
 * Converts a 351 response and its customs interventions between DTO and domain form. ValueInjecter
 * copies the scalar properties, the id is set explicitly, and each intervention is converted by
 * SafetyAndSecurityCustomsInterventionDtoMapper. A null CustomsInterventions collection on the
 * source is skipped, leaving the target's collection as created.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse351DtoMapper
    {

        public static ISafetyAndSecurityResponse351 ToDomain(this SafetyAndSecurityResponse351Dto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse351>(dto.SafetyAndSecurityResponse351Id);

            domain.InjectFrom(dto);

            if (dto.CustomsInterventions != null)
            {
                foreach (var customsInterventionDto in dto.CustomsInterventions)
                { 
                    // Each intervention is converted with the same provider and appended in source
                    // order to the collection the new entity already holds.
                    domain.CustomsInterventions.Add(SafetyAndSecurityCustomsInterventionDtoMapper.ToDomain(customsInterventionDto, domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static SafetyAndSecurityResponse351Dto ToDto(this ISafetyAndSecurityResponse351 domain)
        {
            if (domain == null) return null;

            var dto = new SafetyAndSecurityResponse351Dto();
            dto.InjectFrom(domain);
            // Assigned after injection because the DTO's id property name differs from Id, so
            // injection alone would not fill it.
            dto.SafetyAndSecurityResponse351Id = domain.Id;
            
            if (domain.CustomsInterventions != null)
            {
                foreach (var customsIntervention in domain.CustomsInterventions)
                {
                    dto.CustomsInterventions.Add(SafetyAndSecurityCustomsInterventionDtoMapper.ToDto(customsIntervention));
                }
            }

            return dto;
        }
    }
}
