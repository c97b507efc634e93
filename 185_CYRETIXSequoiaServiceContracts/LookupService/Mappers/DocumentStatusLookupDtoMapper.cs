using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DocumentStatusLookupDtoMapper
    {
        public static IDocumentStatusLookup ToDomain(this DocumentStatusLookupDto documentStatusLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IDocumentStatusLookup>(documentStatusLookupDto.Id);

            sequoiaEntity.InjectFrom(documentStatusLookupDto);

            return sequoiaEntity;
        }

        public static DocumentStatusLookupDto ToDto(this IDocumentStatusLookup domain)
        {
            var dto = new DocumentStatusLookupDto();

            dto.InjectFrom(domain);
            // Runs after the copy, so this value replaces whatever the copy left in Id.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
