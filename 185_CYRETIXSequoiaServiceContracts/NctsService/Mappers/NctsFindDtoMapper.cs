using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsFindDtoMapper
	{
	    public static INctsFind ToDomain(this NctsFindDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsFind>(dto.NctsFindId);
			domain.InjectFrom(dto);

		    // The three identifiers are checked independently, so a find can carry any combination
		    // of them, including none.
		    if (dto.MovementIdentifier != null)
		    {
		        domain.MovementIdentifier = dto.MovementIdentifier.ToDomain(domainEntitiesProvider);
		    }

		    if (dto.ArrivalIdentifier != null)
		    {
		        domain.ArrivalIdentifier = dto.ArrivalIdentifier.ToDomain(domainEntitiesProvider);
		    }

		    if (dto.DeclarationIdentifier != null)
		    {
		        domain.DeclarationIdentifier = dto.DeclarationIdentifier.ToDomain(domainEntitiesProvider);
		    }

            return domain;
        }

		public static NctsFindDto ToDto(this INctsFind domain)
		{
			var dto = new NctsFindDto();
			dto.InjectFrom(domain);
			// Set after InjectFrom so the entity's Id reaches NctsFindId, whose name InjectFrom
			// cannot match.
			dto.NctsFindId = domain.Id;

		    if (domain.MovementIdentifier != null)
		    {
		        dto.MovementIdentifier = domain.MovementIdentifier.ToDto();
		    }

		    if (domain.ArrivalIdentifier != null)
		    {
		        dto.ArrivalIdentifier = domain.ArrivalIdentifier.ToDto();
		    }

		    if (domain.DeclarationIdentifier != null)
		    {
		        dto.DeclarationIdentifier = domain.DeclarationIdentifier.ToDto();
		    }

            return dto;
		}

	}
}
