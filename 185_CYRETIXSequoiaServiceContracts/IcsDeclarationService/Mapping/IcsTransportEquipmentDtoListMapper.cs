/*
 * Maps lists of transport equipment between domain and DTO form, calling the single-item mapper on
 * each element in order. Null or empty input yields a new empty list, so the result is never null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{

	using System.Collections.Generic;
	using System.Linq;

	using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	public static class IcsTransportEquipmentDtoListMapper
	{
		public static List<IcsTransportEquipmentDto> ToDto(this List<IIcsTransportEquipment> domainList)
		{
			
			if (domainList == null || !domainList.Any())
			{
				return new List<IcsTransportEquipmentDto>();
			}

			var publicDtoList = new List<IcsTransportEquipmentDto>();
			foreach (var dal in domainList)
			{
				// A null element maps to null, so the output keeps the same count and positions as
				// the input.
				publicDtoList.Add(dal.ToDto());
			}
			return publicDtoList;
		}

		public static List<IIcsTransportEquipment> ToDomain(this List<IcsTransportEquipmentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			
			if (publicDtoList == null || !publicDtoList.Any())
			{
				return new List<IIcsTransportEquipment>();
			}

			var domainList = new List<IIcsTransportEquipment>();
			foreach (var dal in publicDtoList)
			{
				// The provider is passed to each element, so every domain item is created through
				// the same provider.
				domainList.Add(dal.ToDomain(domainEntitiesProvider));
			}
			return domainList;
		}
	}
}
