/*
 * Maps the CDS declaration validation rules lookup, whose single mapped value is ValidationRules,
 * field by field in both directions without ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeclarationValidationRulesLookupDtoMapper
    {
        public static ICdsDeclarationValidationRulesLookup ToDomain(this CdsDeclarationValidationRulesLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No id is passed to the provider, and ToDto reads only ValidationRules, so no id
            // passes through this mapper in either direction.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationValidationRulesLookup>();
            domain.ValidationRules = dto.ValidationRules;
            return domain;
        }

        public static CdsDeclarationValidationRulesLookupDto ToDto(this ICdsDeclarationValidationRulesLookup domain)
        {
            return new CdsDeclarationValidationRulesLookupDto
                       {
                           ValidationRules = domain.ValidationRules,
                       };
        }
    }
}
