/*
 * Converts lists of house-consignment goods items in both directions. Each element goes through
 * CtcUnloadingRemarksHouseConsignmentItemDtoMapper, and element order is kept.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksHouseConsignmentItemDtoListMapper
    {
	public static List<CtcUnloadingRemarksHouseConsignmentItemDto> ToDto(this List<ICtcUnloadingRemarksHouseConsignmentItem> domainList)
	{
		// A null or empty list returns a new empty list, so the consignment mapper never assigns
		// null to its Items.
		if (domainList == null || !domainList.Any()) return new List<CtcUnloadingRemarksHouseConsignmentItemDto>();

		var result = new List<CtcUnloadingRemarksHouseConsignmentItemDto>();
		
		foreach (var domainObject in domainList)
			result.Add(CtcUnloadingRemarksHouseConsignmentItemDtoMapper.ToDto(domainObject));

		return result;
	}
	
	
	public static List<ICtcUnloadingRemarksHouseConsignmentItem> ToDomain(this List<CtcUnloadingRemarksHouseConsignmentItemDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
	{
		// Empty or null input returns before the provider is used.
		if (publicDtoList == null || !publicDtoList.Any()) return new List<ICtcUnloadingRemarksHouseConsignmentItem>();

		var result = new List<ICtcUnloadingRemarksHouseConsignmentItem>();
		
		foreach (var publicDto in publicDtoList)
			result.Add(CtcUnloadingRemarksHouseConsignmentItemDtoMapper.ToDomain(publicDto, domainEntitiesProvider));

		return result;
	}
    }
}
