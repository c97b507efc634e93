/*
 * Converts a volume code DTO to its domain entity and back. The provider creates the entity from
 * the DTO Id, then ValueInjecter copies properties whose names and types match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class VolumeCodeDtoMapper
    {
        public static IVolumeCode ToDomain(this VolumeCodeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IVolumeCode volumeCode = domainEntitiesProvider.CreateSequoiaEntity<IVolumeCode>(dto.Id);
            // Entity properties the DTO lacks keep whatever values the provider gave them.
            volumeCode.InjectFrom(dto);
            return volumeCode;
        }

        public static VolumeCodeDto ToDto(this IVolumeCode domain)
        {
            VolumeCodeDto dto = new VolumeCodeDto();
            // Only matching properties are copied, so the rest stay at their defaults.
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
