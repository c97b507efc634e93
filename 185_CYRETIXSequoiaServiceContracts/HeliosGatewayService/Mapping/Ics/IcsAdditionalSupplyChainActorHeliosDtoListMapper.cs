/*
 * Maps lists of additional supply chain actors between domain entities and Helios DTOs, passing
 * each element through the single-actor mapper in list order. In either direction a null or empty
 * list yields null rather than an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsAdditionalSupplyChainActorHeliosDtoListMapper
	{
		#region Public Methods
	    
		public static List<IcsAdditionalSupplyChainActorHeliosDto> ToHeliosContract(this List<IIcsAdditionalSupplyChainActor> domainList)
		{
			if (domainList == null || !domainList.Any())
			{
				return null;
			}		
			
			var r = new List<IcsAdditionalSupplyChainActorHeliosDto>();
			foreach (var domainObject in domainList)
			{
				r.Add(domainObject.ToHeliosContract());
			}
			return r;
		}

        public static List<IIcsAdditionalSupplyChainActor> ToDomain(this List<IcsAdditionalSupplyChainActorHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Empty input yields null. Two DTOs give two entities in the same order, and a null
			// DTO gives a null entry.
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}
			
			var r = new List<IIcsAdditionalSupplyChainActor>();
			foreach (var dto in publicDtoList)
			{
				r.Add(dto.ToDomain(domainEntitiesProvider));
			}
			return r;
		}

		#endregion Public Methods
	}
}
