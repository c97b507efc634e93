/*
 * Maps the ICS declaration validation-rules lookup between DTO and domain entity, moving only the
 * ValidationRules value in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsDeclarationValidationRulesLookupDtoMapper
    {
        public static IIcsDeclarationValidationRulesLookup ToDomain(this IcsDeclarationValidationRulesLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Unlike the other lookup mappers, no id is passed to creation and none is copied.
            // Neither direction carries an identity for this entity.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationValidationRulesLookup>();
            domain.ValidationRules = dto.ValidationRules;
            return domain;
        }

        public static IcsDeclarationValidationRulesLookupDto ToDto(this IIcsDeclarationValidationRulesLookup domain)
        {
            return new IcsDeclarationValidationRulesLookupDto
            {
                ValidationRules = domain.ValidationRules
            };
        }
    }
}
