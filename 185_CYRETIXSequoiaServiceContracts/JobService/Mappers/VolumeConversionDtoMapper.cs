/*
 * Maps volume conversions between VolumeConversionDto and IVolumeConversion.
 * ChargeableVolumeDtoMapper uses it for the nested conversion. The name-matching copy carries Id
 * along with the other matching members.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class VolumeConversionDtoMapper
    {
        public static IVolumeConversion ToDomain(this VolumeConversionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IVolumeConversion volumeConversion = domainEntitiesProvider.CreateSequoiaEntity<IVolumeConversion>(dto.Id);
            volumeConversion.InjectFrom(dto);
            return volumeConversion;
        }

        public static VolumeConversionDto ToDto(this IVolumeConversion domain)
        {
            VolumeConversionDto dto = new VolumeConversionDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
