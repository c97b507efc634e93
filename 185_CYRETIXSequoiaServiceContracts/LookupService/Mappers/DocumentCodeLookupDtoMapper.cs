/*
 * Converts document code lookups between DTO and domain interface. The domain side is created by
 * the entities provider with the DTO's Id before the by-name property copy runs. On the way out a
 * new DTO receives the copied values, and then its Id is set outright.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DocumentCodeLookupDtoMapper
    {
        public static IDocumentCodeLookup ToDomain(
            this DocumentCodeLookupDto documentCodeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation comes first because the copy needs an existing target object.
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IDocumentCodeLookup>(documentCodeLookupDto.Id);

            sequoiaEntity.InjectFrom(documentCodeLookupDto);

            return sequoiaEntity;
        }

        public static DocumentCodeLookupDto ToDto(this IDocumentCodeLookup domain)
        {
            var dto = new DocumentCodeLookupDto();

            dto.InjectFrom(domain);
            dto.Id = domain.Id;

            return dto;
        }
    }
}
