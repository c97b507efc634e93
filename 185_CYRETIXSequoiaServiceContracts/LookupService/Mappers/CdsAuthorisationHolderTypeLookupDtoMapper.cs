/*
 * Maps CDS authorisation holder type lookups between DTO and domain. ValueInjecter copies the
 * matching properties, and the provider builds the domain entity from the DTO's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsAuthorisationHolderTypeLookupDtoMapper
    {
        public static ICdsAuthorisationHolderTypeLookup ToDomain(this CdsAuthorisationHolderTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolderTypeLookup>(dto.Id);
            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsAuthorisationHolderTypeLookupDto ToDto(this ICdsAuthorisationHolderTypeLookup domain)
        {
            var dto = new CdsAuthorisationHolderTypeLookupDto();
            dto.InjectFrom(domain);

            // Runs after injection, so the DTO's Id ends up equal to the domain Id whatever
            // injection copied.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
