/*
 * Converts CPC code lookups both ways with ValueInjecter. Properties whose name or type has no
 * match on the other side are left as the new object holds them. ToDto sets Id on its own after
 * the copy, so Id never depends on that match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CpcCodeLookupDtoMapper
    {
        public static ICpcCodeLookup ToDomain(
            this CpcCodeLookupDto cpcCodeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created from the DTO's Id first, so the following copy only has to
            // fill the remaining values.
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<ICpcCodeLookup>(cpcCodeLookupDto.Id);

            sequoiaEntity.InjectFrom(cpcCodeLookupDto);

            return sequoiaEntity;
        }

        public static CpcCodeLookupDto ToDto(this ICpcCodeLookup domain)
        {
            var dto = new CpcCodeLookupDto();

            dto.InjectFrom(domain);
            dto.Id = domain.Id;

            return dto;
        }
    }
}
