/*
 * Carries only ValidationRules between the DTO and the domain entity; no id crosses in either
 * direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcValidationRulesLookupDtoMapper
    {
        public static ICtcValidationRulesLookup ToDomain(this CtcValidationRulesLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created without an id argument, and ValidationRules is the only member
            // set on it. A null dto throws when that member is read, after the provider call.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcValidationRulesLookup>();
            domain.ValidationRules = dto.ValidationRules;
            return domain;
        }

        public static CtcValidationRulesLookupDto ToDto(this ICtcValidationRulesLookup domain)
        {
            return new CtcValidationRulesLookupDto
            {
                ValidationRules = domain.ValidationRules
            };
        }
    }
}
