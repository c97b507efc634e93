/*
 * Maps lists of additional information entries between domain entities and Helios DTOs by applying
 * the single-item mapper to each element in order. Both directions return null, not an empty list,
 * for a null or empty input.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
	public static class IcsAdditionalInformationHeliosDtoListMapper
	{
		#region Public Methods
	    
		public static List<IcsAdditionalInformationHeliosDto> ToHeliosContract(this List<IIcsAdditionalInformation> domainList)
		{
			// An empty list maps to null, so a round trip turns [] into null and callers see null
			// in both cases.
			if (domainList == null || !domainList.Any())
			{
				return null;
			}		
			
			var r = new List<IcsAdditionalInformationHeliosDto>();
			foreach (var domainObject in domainList)
			{
				// A null element maps to a null entry, so for non-empty input the result has the
				// same count as the input.
				r.Add(domainObject.ToHeliosContract());
			}
			return r;
		}

        public static List<IIcsAdditionalInformation> ToDomain(this List<IcsAdditionalInformationHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return null;
			}
			
			var r = new List<IIcsAdditionalInformation>();
			foreach (var dto in publicDtoList)
			{
				r.Add(dto.ToDomain(domainEntitiesProvider));
			}
			return r;
		}

		#endregion Public Methods
	}
}
