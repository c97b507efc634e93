using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsControlResultCodeLookupDtoMapper
    {
        public static INctsControlResultCodeLookup ToDomain(this NctsControlResultCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsControlResultCodeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsControlResultCodeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsControlResultCodeLookupDto ToDto(this INctsControlResultCodeLookup domain)
        {
            NctsControlResultCodeLookupDto dto = new NctsControlResultCodeLookupDto();

            dto.InjectFrom(domain);

            // Explicit assignment after injection keeps the DTO's Id equal to the entity's.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
