/*
 * Converts previous document class lookups between the domain interface and the DTO in both
 * directions, with ValueInjecter copying every property whose name and type line up.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class PreviousDocumentClassLookupDtoMapper
    {
        public static PreviousDocumentClassLookupDto ToDto(this IPreviousDocumentClassLookup domain)
        {
            var ret = new PreviousDocumentClassLookupDto();
            ret.InjectFrom(domain);
            // Set explicitly after injection, so the DTO's Id equals the domain Id even where
            // injection wrote something else.
            ret.Id = domain.Id;
            return ret;
        }

        public static IPreviousDocumentClassLookup ToDomain(this PreviousDocumentClassLookupDto previousDocumentClassLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's Id first. Injection then copies
            // matching DTO properties onto it, overwriting any values the provider set.
            var previousDocumentClassLookup = domainEntitiesProvider.CreateSequoiaEntity<IPreviousDocumentClassLookup>(previousDocumentClassLookupDto.Id);
            previousDocumentClassLookup.InjectFrom(previousDocumentClassLookupDto);
            return previousDocumentClassLookup;
        }
    }
}
