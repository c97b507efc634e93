/*
 * Converts the safety and security declaration validation rules lookup between dto and domain
 * entity. Each direction carries only the ValidationRules value. No id is passed to the provider,
 * and none is put in the dto.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecurityDeclarationValidationRulesLookupDtoMapper
    {
        public static ISafetyAndSecurityDeclarationValidationRulesLookup ToDomain(this SafetyAndSecurityDeclarationValidationRulesLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created without an id argument, so the only thing taken from the dto is
            // ValidationRules.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationValidationRulesLookup>();
            entity.ValidationRules = dto.ValidationRules;
            return entity;
        }

        public static SafetyAndSecurityDeclarationValidationRulesLookupDto ToDto(this ISafetyAndSecurityDeclarationValidationRulesLookup domain)
        {
            // ValidationRules is assigned as is, without conversion, so the dto gets exactly what
            // the entity holds.
            return new SafetyAndSecurityDeclarationValidationRulesLookupDto
                   {
                       ValidationRules = domain.ValidationRules,
                   };
        }
    }
}
