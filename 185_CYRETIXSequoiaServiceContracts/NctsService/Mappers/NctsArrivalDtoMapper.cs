using System.Linq;

using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsArrivalDtoMapper
	{
	    public static INctsArrival ToDomain(this NctsArrivalDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsArrival>(dto.NctsArrivalId);
			domain.InjectFrom(dto);

		    if (dto.NctsMovement != null)
		    {
                domain.NctsMovement = dto.NctsMovement.ToDomain(domainEntitiesProvider);
            }
            // Events are appended to the entity's existing EnRouteEvents collection, one converted
            // entity per DTO; a null DTO list adds nothing.
            if (dto.EnRouteEvents != null)
            { 
                foreach (var item in dto.EnRouteEvents)
                    domain.EnRouteEvents.Add(item.ToDomain(domainEntitiesProvider));
            }

            if (dto.ArrivalStatus != null)
            {
                domain.ArrivalStatus = dto.ArrivalStatus.ToDomain(domainEntitiesProvider);
            }

            if (dto.PresentationCustomsOffice != null)
            {
                domain.PresentationCustomsOffice = dto.PresentationCustomsOffice.ToDomain(domainEntitiesProvider);
            }

            if (dto.DestinationTrader != null)
            {
                domain.DestinationTrader = dto.DestinationTrader.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

		public static NctsArrivalDto ToDto(this INctsArrival domain)
		{
			var dto = new NctsArrivalDto();
			dto.InjectFrom(domain);
			// The DTO names its key NctsArrivalId rather than Id, so InjectFrom does not fill it
			// and it is set here.
			dto.NctsArrivalId = domain.Id;

		    if (domain.NctsMovement != null)
		    {
		        dto.NctsMovement = domain.NctsMovement.ToDto();
		    }

		    // The Any check only skips an empty loop; an empty source leaves dto.EnRouteEvents as
		    // the new DTO built it.
		    if (domain.EnRouteEvents != null && domain.EnRouteEvents.Any())
		    { 
		        foreach (var item in domain.EnRouteEvents)
		            dto.EnRouteEvents.Add(item.ToDto());
		    }

		    if (domain.ArrivalStatus != null)
		    {
		        dto.ArrivalStatus = domain.ArrivalStatus.ToDto();
		    }

		    if (domain.PresentationCustomsOffice != null)
		    {
		        dto.PresentationCustomsOffice = domain.PresentationCustomsOffice.ToDto();
		    }

		    if (domain.DestinationTrader != null)
		    {
		        dto.DestinationTrader = domain.DestinationTrader.ToDto();
		    }

            return dto;
		}

	}
}
