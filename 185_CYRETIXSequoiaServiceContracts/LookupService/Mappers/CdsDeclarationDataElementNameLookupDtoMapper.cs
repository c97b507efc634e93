/*
 * Maps CDS declaration data element name lookups by hand, property by property, without
 * ValueInjecter. The DTO's id is named CdsDeclarationDataElementNameLookupId while the domain uses
 * Id, so the two are paired explicitly in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeclarationDataElementNameLookupDtoMapper
    {
        public static ICdsDeclarationDataElementNameLookup ToDomain(this CdsDeclarationDataElementNameLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The id goes only to the provider. The three other values are copied after it, and no
            // other DTO property is mapped, so a new property needs a new line here and in ToDto.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationDataElementNameLookup>(dto.CdsDeclarationDataElementNameLookupId);
            domain.InternalCdsDeclarationTypeId = dto.InternalCdsDeclarationTypeId;
            domain.Tag = dto.Tag;
            domain.ElementText = dto.ElementText;
            return domain;
        }

        public static CdsDeclarationDataElementNameLookupDto ToDto(this ICdsDeclarationDataElementNameLookup domain)
        {
            return new CdsDeclarationDataElementNameLookupDto
            {
                CdsDeclarationDataElementNameLookupId = domain.Id,
                ElementText = domain.ElementText,
                InternalCdsDeclarationTypeId = domain.InternalCdsDeclarationTypeId,
                Tag = domain.Tag
            };
        }
    }
}
