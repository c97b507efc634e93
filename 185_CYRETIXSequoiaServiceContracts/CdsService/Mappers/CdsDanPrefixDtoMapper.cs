/*
 * Maps a DAN prefix between DTO and domain entity in both directions, copying same-named
 * properties via ValueInjecter and moving the id explicitly each way.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDanPrefixDtoMapper
    {
        public static ICdsDanPrefix ToDomain(this CdsDanPrefixDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created through the provider with the DTO's id because only the
            // interface type is known here.
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsDanPrefix>(dto.CdsDanPrefixId);
            target.InjectFrom(dto);
            return target;
        }

        public static CdsDanPrefixDto ToDto(this ICdsDanPrefix domain)
        {
            var target = new CdsDanPrefixDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsDanPrefix.Id - map manually. 
            target.CdsDanPrefixId = domain.Id;
            return target;
        }
    }
}
