using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsPreviousDocumentTypeLookupDtoMapper
    {
        public static INctsPreviousDocumentTypeLookup ToDomain(this NctsPreviousDocumentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsPreviousDocumentTypeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsPreviousDocumentTypeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsPreviousDocumentTypeLookupDto ToDto(this INctsPreviousDocumentTypeLookup domain)
        {
            NctsPreviousDocumentTypeLookupDto dto = new NctsPreviousDocumentTypeLookupDto();

            dto.InjectFrom(domain);

            // Because this follows injection, the entity's Id always wins.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
