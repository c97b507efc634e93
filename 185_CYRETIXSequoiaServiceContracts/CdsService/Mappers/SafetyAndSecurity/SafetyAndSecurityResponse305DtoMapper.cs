/*
 * Converts a 305 response and its functional errors between DTO and domain form. ValueInjecter
 * copies the scalar properties, the id is handled explicitly, and each functional error goes
 * through SafetyAndSecurityFunctionalErrorDtoMapper, so nested entities come from the same
 * provider. A null FunctionalErrors collection on the source is skipped, leaving the target's
 * collection untouched.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    public static class SafetyAndSecurityResponse305DtoMapper
    {
        public static ISafetyAndSecurityResponse305 ToDomain(this SafetyAndSecurityResponse305Dto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityResponse305>(dto.SafetyAndSecurityResponse305Id);

            domain.InjectFrom(dto);

            if (dto.FunctionalErrors != null)
            {
                foreach (var errorDto in dto.FunctionalErrors)
                { 
                    // Errors are appended in source order to the collection the new entity already
                    // holds.
                    domain.FunctionalErrors.Add(SafetyAndSecurityFunctionalErrorDtoMapper.ToDomain(errorDto, domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static SafetyAndSecurityResponse305Dto ToDto(this ISafetyAndSecurityResponse305 domain)
        {
            if (domain == null) return null;

            var dto = new SafetyAndSecurityResponse305Dto();
            dto.InjectFrom(domain);
            dto.SafetyAndSecurityResponse305Id = domain.Id;
            
            if (domain.FunctionalErrors != null)
            {
                foreach (var functionalError in domain.FunctionalErrors)
                {
                    // A null error in the domain list becomes a null DTO entry, because the error
                    // mapper returns null for null.
                    dto.FunctionalErrors.Add(SafetyAndSecurityFunctionalErrorDtoMapper.ToDto(functionalError));
                }
            }

            return dto;
        }
    }
}
