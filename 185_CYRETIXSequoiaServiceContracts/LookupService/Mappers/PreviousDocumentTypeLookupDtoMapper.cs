/*
 * Moves previous document type lookups between the domain interface and the DTO both ways, copying
 * properties that share a name and type through ValueInjecter.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class PreviousDocumentTypeLookupDtoMapper
    {
        public static PreviousDocumentTypeLookupDto ToDto(this IPreviousDocumentTypeLookup domain)
        {
            var ret = new PreviousDocumentTypeLookupDto();
            ret.InjectFrom(domain);
            // Comes after InjectFrom, so the domain Id is what the DTO ends up with.
            ret.Id = domain.Id;
            return ret;
        }

        public static IPreviousDocumentTypeLookup ToDomain(this PreviousDocumentTypeLookupDto previousDocumentTypeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Made by the provider under the DTO's Id before injection. DTO values then replace
            // the entity's matching properties, and a null DTO throws on this Id read.
            var previousDocumentTypeLookup = domainEntitiesProvider.CreateSequoiaEntity<IPreviousDocumentTypeLookup>(previousDocumentTypeLookupDto.Id);
            previousDocumentTypeLookup.InjectFrom(previousDocumentTypeLookupDto);
            return previousDocumentTypeLookup;
        }
    }
}
