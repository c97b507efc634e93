/*
 * Maps a Dep header between DepHeaderDto and the domain IDepHeader in both directions. Flat
 * properties are copied by name with InjectFrom. The id is copied explicitly between DepHeaderId
 * and Id because the names differ. DepState, Badge and CustomsStatus are converted by their own
 * mappers only when present, so a null nested value stays unset instead of being dereferenced.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DepService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DepService.Mappers
{
    public static class DepHeaderDtoMappers
    {
        public static IDepHeader ToDomain(this DepHeaderDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider receives the dto's id at creation, and Id is assigned again after
            // InjectFrom so that the explicit id is the final value.
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IDepHeader>(dto.DepHeaderId);
            ret.InjectFrom(dto);
            ret.Id = dto.DepHeaderId;

            if (dto.DepState != null)
            {
                ret.DepState = dto.DepState.ToDomain(domainEntitiesProvider);
            }

            if (dto.Badge != null)
            {
                ret.Badge = dto.Badge.ToDomain(domainEntitiesProvider);
            }

            if (dto.CustomsStatus != null)
            {
                ret.CustomsStatus = dto.CustomsStatus.ToDomain(domainEntitiesProvider);
            }

            return ret;
        }

        public static DepHeaderDto ToDto(this IDepHeader domain)
        {
            var ret = new DepHeaderDto();
            ret.InjectFrom(domain);
            // DepHeaderId is set after InjectFrom because the name-based copy does not pair Id
            // with DepHeaderId.
            ret.DepHeaderId = domain.Id;

            if (domain.DepState != null)
            {
                ret.DepState = domain.DepState.ToDto();
            }

            if (domain.Badge != null)
            {
                ret.Badge = domain.Badge.ToDto();
            }

            if (domain.CustomsStatus != null)
            {
                ret.CustomsStatus = domain.CustomsStatus.ToDto();
            }
            return ret;
        }
    }
}
