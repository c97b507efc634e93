/*
 * Maps lists of seals between domain entities and NCTS5 arrival Helios DTOs, passing each element
 * through the single-seal mapper in order. A null or empty list becomes null in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
	public static class Ncts5SealHeliosDtoListMapper
	{
		#region Public Methods
	    
		public static List<Ncts5SealHeliosDto> ToHeliosContract(this List<ICtcSeal> domainList)
		{
			// An empty seal list comes back as null, so equipment with no seals gets a null Seals
			// list on the DTO.
			if (domainList == null || !domainList.Any())
			{
				return null;
			}		
			
			var r = new List<Ncts5SealHeliosDto>();
			foreach (var domainObject in domainList)
			{
				r.Add(domainObject.ToHeliosContract());
			}
			return r;
		}

        public static List<ICtcSeal> ToDomain(this List<Ncts5SealHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}
			
			var r = new List<ICtcSeal>();
			foreach (var dto in publicDtoList)
			{
				r.Add(dto.ToDomain(domainEntitiesProvider));
			}
			return r;
		}

		#endregion Public Methods
	}
}
