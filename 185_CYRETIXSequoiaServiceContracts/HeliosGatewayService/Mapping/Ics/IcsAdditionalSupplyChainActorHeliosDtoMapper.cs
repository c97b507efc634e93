/*
 * Converts one additional supply chain actor between its domain entity and Helios DTO, copying the
 * identification number and the role. Outbound, the DTO is constructed directly; inbound, the
 * entity comes from the domain entities provider and is then filled.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsAdditionalSupplyChainActorHeliosDtoMapper
	{
		#region Public Methods

	    public static IcsAdditionalSupplyChainActorHeliosDto ToHeliosContract(this IIcsAdditionalSupplyChainActor domainObject)
		{
			if (domainObject == null)
			{
				return null;
			}
			
			return new IcsAdditionalSupplyChainActorHeliosDto
            {
                IdentificationNumber = domainObject.IdentificationNumber,
                Role = domainObject.Role
            };
		}

	    public static IIcsAdditionalSupplyChainActor ToDomain(this IcsAdditionalSupplyChainActorHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null input returns before the provider is used, so no empty entity is created for a
			// missing actor.
			if (publicDto == null)
			{
				return null;
			}

		    var r = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalSupplyChainActor>();
            r.IdentificationNumber = publicDto.IdentificationNumber;
            r.Role = publicDto.Role;			
			return r;
		}
		#endregion Public Methods
	}
}
