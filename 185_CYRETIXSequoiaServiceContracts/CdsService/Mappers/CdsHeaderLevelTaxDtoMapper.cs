using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsHeaderLevelTaxDtoMapper
    {
        public static ICdsHeaderLevelTax ToDomain(this CdsHeaderLevelTaxDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsHeaderLevelTax>(dto.CdsHeaderLevelTaxId);

            domain.InjectFrom(dto);
            // This assignment follows injection, so the target always ends up holding the source's
            // ObligationReferences, whatever injection did with that property.
            domain.ObligationReferences = dto.ObligationReferences;

            return domain;
        }

        public static CdsHeaderLevelTaxDto ToDto(this ICdsHeaderLevelTax domain)
        {
            var dto = new CdsHeaderLevelTaxDto();

            dto.InjectFrom(domain);

            dto.CdsHeaderLevelTaxId = domain.Id;
            dto.ObligationReferences = domain.ObligationReferences;

            return dto;
        }
    }
}
