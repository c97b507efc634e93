/*
 * Maps document code lookups between the service DTO and the domain entity, using ValueInjecter to
 * copy the properties that share a name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDocumentCodeLookupDtoMapper
    {
        public static ICdsDocumentCodeLookup ToDomain(this CdsDocumentCodeLookupDto dto,
                                                      IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from dto.Id, and a null DTO throws on that access.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentCodeLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsDocumentCodeLookupDto ToDto(this ICdsDocumentCodeLookup domain)
        {
            var resultDto = new CdsDocumentCodeLookupDto();
            // No separate Id assignment follows, so the DTO's Id is whatever InjectFrom copies
            // from the domain object.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
