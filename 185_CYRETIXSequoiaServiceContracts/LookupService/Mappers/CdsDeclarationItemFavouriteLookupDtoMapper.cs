/*
 * Maps CDS declaration item favourite lookups between DTO and domain with ValueInjecter. The
 * domain entity is created through the provider with the DTO's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeclarationItemFavouriteLookupDtoMapper
    {
        public static ICdsDeclarationItemFavouriteLookup ToDomain(this CdsDeclarationItemFavouriteLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItemFavouriteLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        public static CdsDeclarationItemFavouriteLookupDto ToDto(this ICdsDeclarationItemFavouriteLookup domain)
        {
            var dto = new CdsDeclarationItemFavouriteLookupDto();
            dto.InjectFrom(domain);
            // Set after injection so the DTO's Id always equals the domain Id, whatever injection
            // matched by name and type.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
