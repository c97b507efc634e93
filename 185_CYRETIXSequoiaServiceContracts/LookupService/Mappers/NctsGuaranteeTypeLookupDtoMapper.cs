using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class NctsGuaranteeTypeLookupDtoMapper
    {
        public static INctsGuaranteeTypeLookup ToDomain(this NctsGuaranteeTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            INctsGuaranteeTypeLookup domain = domainEntitiesProvider.CreateSequoiaEntity<INctsGuaranteeTypeLookup>(dto.Id);

            domain.InjectFrom(dto);

            return domain;
        }
        public static NctsGuaranteeTypeLookupDto ToDto(this INctsGuaranteeTypeLookup domain)
        {
            NctsGuaranteeTypeLookupDto dto = new NctsGuaranteeTypeLookupDto();

            dto.InjectFrom(domain);

            // Set last, so the DTO's Id matches the entity regardless of injection.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
