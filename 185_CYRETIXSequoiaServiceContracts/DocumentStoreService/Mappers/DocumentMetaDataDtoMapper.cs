using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Mappers
{
    public static class DocumentMetaDataDtoMapper
    {
        public static IDocumentMetaData ToDomain(this DocumentMetaDataDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDocumentMetaData>(dto.DocumentId);

            domain.InjectFrom(dto);

            // WARNING-CDS-2 Do not remove this line. It's used to link multiple leg document meta data (and documents themselves).
            domain.Id = dto.DocumentId;

            return domain;
        }

        public static DocumentMetaDataDto ToDto(this IDocumentMetaData domain)
        {
            var dto = new DocumentMetaDataDto();

            dto.InjectFrom(domain);

            // WARNING-CDS-2 Do not remove this line. It's used to link multiple leg document meta data (and documents themselves).
            dto.DocumentId = domain.Id;

            return dto;
        }
    }
}
