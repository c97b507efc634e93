/*
 * Converts previous document category lookups between the service DTO and the domain entity in
 * both directions. ValueInjecter copies every property whose name and type match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsPreviousDocumentCategoryLookupDtoMapper
    {
        public static ICdsPreviousDocumentCategoryLookup ToDomain(this CdsPreviousDocumentCategoryLookupDto dto,
                                                                  IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by the DTO's Id, then the injection copies the
            // other matching values; a null DTO fails here.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocumentCategoryLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsPreviousDocumentCategoryLookupDto ToDto(this ICdsPreviousDocumentCategoryLookup domain)
        {
            var resultDto = new CdsPreviousDocumentCategoryLookupDto();
            resultDto.InjectFrom(domain);
            // Comes after InjectFrom, so the DTO's Id is always the domain Id, whatever the
            // injection did.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
