/*
 * Extension methods converting between the volume list entry domain interface and its DTO, copying
 * matching properties with ValueInjecter's InjectFrom in each direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers
{
    public static class VolumeListResultDtoMapper
    {
        public static IVolumeListEntry ToDomain(this VolumeListResultDto volumeListResultDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Only the interface type is referenced here, so the provider supplies the concrete
            // domain instance.
            var VolumeListEntry = domainEntitiesProvider.CreateSequoiaEntity<IVolumeListEntry>();
            VolumeListEntry.InjectFrom(volumeListResultDto);
            return VolumeListEntry;
        }

        public static VolumeListResultDto ToDto(this IVolumeListEntry volumeListEntry)
        {
            VolumeListResultDto volumeListResultDto = new VolumeListResultDto();
            // InjectFrom copies properties whose names and types match; any others keep their
            // default values.
            volumeListResultDto.InjectFrom(volumeListEntry);
            return volumeListResultDto;
        }
    }
}
