using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class ChargeableVolumeDtoMapper
    {
        public static IChargeableVolume ToDomain(this ChargeableVolumeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the provider keyed by dto.Id before any values are copied onto
            // it.
            IChargeableVolume chargeableVolume = domainEntitiesProvider.CreateSequoiaEntity<IChargeableVolume>(dto.Id);

            // InjectFrom's default copy matches properties by name and type, so nested objects
            // whose DTO and domain types differ are mapped by hand below.
            chargeableVolume.InjectFrom(dto);
            if (dto.Parent != null)
                chargeableVolume.Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider);

            if (dto.VolumeCode != null)
                chargeableVolume.VolumeCode = dto.VolumeCode.ToDomain(domainEntitiesProvider);

            if (dto.VolumeConversion != null)
                chargeableVolume.VolumeConversion = dto.VolumeConversion.ToDomain(domainEntitiesProvider);

            // A null or empty list is not mapped, so the entity keeps whatever Dimensions value it
            // was created with.
            if (dto.Dimensions != null && dto.Dimensions.Any())
                chargeableVolume.Dimensions = dto.Dimensions.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();
            
            return chargeableVolume;
        }

        public static ChargeableVolumeDto ToDto(this IChargeableVolume domain)
        {
            ChargeableVolumeDto dto = new ChargeableVolumeDto();
            dto.InjectFrom(domain);
            if (domain.Parent != null)
                dto.Parent = ((IEntityIdentifier)domain.Parent).ToDto();
            if (domain.VolumeCode != null)
                dto.VolumeCode = domain.VolumeCode.ToDto();
            if (domain.VolumeConversion != null)
                dto.VolumeConversion = domain.VolumeConversion.ToDto();
            // With no domain dimensions, dto.Dimensions stays the empty list from the constructor.
            if (domain.Dimensions != null && domain.Dimensions.Any())
                dto.Dimensions = domain.Dimensions.Select(x => x.ToDto()).ToList();

            return dto;
        }
        
    }
}
