/*
 * Converts document status lookups both ways. The domain side is created through the entity
 * provider, and ValueInjecter moves the properties that match by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDocumentStatusLookupDtoMapper
    {
        public static ICdsDocumentStatusLookup ToDomain(this CdsDocumentStatusLookupDto dto,
                                                        IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's Id is handed to the factory, then the injection fills the remaining
            // matching properties.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentStatusLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsDocumentStatusLookupDto ToDto(this ICdsDocumentStatusLookup domain)
        {
            var resultDto = new CdsDocumentStatusLookupDto();
            // The DTO holds only what the injection copies, because no Id is set separately
            // afterwards.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
