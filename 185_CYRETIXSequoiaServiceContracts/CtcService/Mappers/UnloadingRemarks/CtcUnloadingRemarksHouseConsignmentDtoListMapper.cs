/*
 * Converts lists of unloading-remarks house consignments in both directions. Each element goes
 * through CtcUnloadingRemarksHouseConsignmentDtoMapper, and element order is kept.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksHouseConsignmentDtoListMapper
    {
	public static List<CtcUnloadingRemarksHouseConsignmentDto> ToDto(this List<ICtcUnloadingRemarksHouseConsignment> domainList)
	{
		// Null or empty input gives a new empty list, never null, so the parent mapper always gets
		// a list to assign.
		if (domainList == null || !domainList.Any()) return new List<CtcUnloadingRemarksHouseConsignmentDto>();

		var result = new List<CtcUnloadingRemarksHouseConsignmentDto>();
		
		foreach (var domainObject in domainList)
			result.Add(CtcUnloadingRemarksHouseConsignmentDtoMapper.ToDto(domainObject));

		return result;
	}
	
	
	public static List<ICtcUnloadingRemarksHouseConsignment> ToDomain(this List<CtcUnloadingRemarksHouseConsignmentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
	{
		// An empty or null list skips the provider entirely.
		if (publicDtoList == null || !publicDtoList.Any()) return new List<ICtcUnloadingRemarksHouseConsignment>();

		var result = new List<ICtcUnloadingRemarksHouseConsignment>();
		
		foreach (var publicDto in publicDtoList)
			result.Add(CtcUnloadingRemarksHouseConsignmentDtoMapper.ToDomain(publicDto, domainEntitiesProvider));

		return result;
	}
    }
}
