/*
 * Maps a commodity additional code between DTO and domain entity both ways. The id travels
 * explicitly: through the provider on the way in, and by a manual assignment on the way out.
 * ValueInjecter copies the remaining same-named properties.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsCommodityAdditionalCodeDtoMapper
    {
        public static ICdsCommodityAdditionalCode ToDomain(this CdsCommodityAdditionalCodeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsCommodityAdditionalCode>(dto.CdsCommodityAdditionalCodeId);
            target.InjectFrom(dto);
            return target;
        }

        public static CdsCommodityAdditionalCodeDto ToDto(this ICdsCommodityAdditionalCode domain)
        {
            var target = new CdsCommodityAdditionalCodeDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsCommodityAdditionalCode.Id - map manually. 
            target.CdsCommodityAdditionalCodeId = domain.Id;
            return target;
        }
    }
}
