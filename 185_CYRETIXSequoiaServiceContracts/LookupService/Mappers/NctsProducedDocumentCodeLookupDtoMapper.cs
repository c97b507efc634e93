using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsProducedDocumentCodeLookupDtoMapper
    {
        public static INctsProducedDocumentCodeLookup ToDomain(this NctsProducedDocumentCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsProducedDocumentCodeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsProducedDocumentCodeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsProducedDocumentCodeLookupDto ToDto(this INctsProducedDocumentCodeLookup domain)
        {
            NctsProducedDocumentCodeLookupDto dto = new NctsProducedDocumentCodeLookupDto();

            dto.InjectFrom(domain);

            // Follows injection so the final Id always comes from the entity.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
