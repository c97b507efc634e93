using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class NctsMovementDtoMapper
    {
        public static INctsMovement ToDomain(this NctsMovementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsMovement>(dto.NctsMovementId);
            // Nested members differ in type between DTO and entity, so InjectFrom leaves them
            // alone and they are mapped one by one below.
            domain.InjectFrom(dto);
            if (dto.DispatchCountry != null)
            {
                domain.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
            }

            if (dto.DestinationCountry != null)
            {
                domain.DestinationCountry = dto.DestinationCountry.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignor != null)
            {
                domain.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            }

            if (dto.Consignee != null)
            {
                domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
            }

            if (dto.TransportMode != null)
            {
                domain.TransportMode = dto.TransportMode.ToDomain(domainEntitiesProvider);
            }

            if (dto.TransportCountry != null)
            {
                domain.TransportCountry = dto.TransportCountry.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static NctsMovementDto ToDto(this INctsMovement domain)
        {
            var dto = new NctsMovementDto();
            dto.InjectFrom(domain);
            // The cast expects the entity's Id to hold a Guid. The DTO key has a different name,
            // so InjectFrom did not set it.
            dto.NctsMovementId = (System.Guid)domain.Id;
            if (domain.DispatchCountry != null)
            {
                dto.DispatchCountry = domain.DispatchCountry.ToDto();
            }
            if (domain.DestinationCountry != null)
            {
                dto.DestinationCountry = domain.DestinationCountry.ToDto();
            }
            if (domain.Consignor != null)
            {
                dto.Consignor = domain.Consignor.ToDto();
            }
            if (domain.Consignee != null)
            {
                dto.Consignee = domain.Consignee.ToDto();
            }
            if (domain.TransportMode != null)
            {
                dto.TransportMode = domain.TransportMode.ToDto();
            }
            if (domain.TransportCountry != null)
            {
                dto.TransportCountry = domain.TransportCountry.ToDto();
            }
            return dto;
        }
    }
}
