/*
 * Converts lists of unloading-remarks supporting documents in both directions. Each element goes
 * through CtcUnloadingRemarksSupportingDocumentDtoMapper, and element order is kept.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks
{
    public static class CtcUnloadingRemarksSupportingDocumentDtoListMapper
    {
	public static List<CtcUnloadingRemarksSupportingDocumentDto> ToDto(this List<ICtcUnloadingRemarksSupportingDocument> domainList)
	{
		// Null or empty input yields a new empty list. The record, consignment and item mappers
		// that use this list therefore always receive a non-null list.
		if (domainList == null || !domainList.Any()) return new List<CtcUnloadingRemarksSupportingDocumentDto>();

		var result = new List<CtcUnloadingRemarksSupportingDocumentDto>();
		
		foreach (var domainObject in domainList)
			result.Add(CtcUnloadingRemarksSupportingDocumentDtoMapper.ToDto(domainObject));

		return result;
	}
	
	
	public static List<ICtcUnloadingRemarksSupportingDocument> ToDomain(this List<CtcUnloadingRemarksSupportingDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
	{
		// An empty or null list returns before the provider is used.
		if (publicDtoList == null || !publicDtoList.Any()) return new List<ICtcUnloadingRemarksSupportingDocument>();

		var result = new List<ICtcUnloadingRemarksSupportingDocument>();
		
		foreach (var publicDto in publicDtoList)
			result.Add(CtcUnloadingRemarksSupportingDocumentDtoMapper.ToDomain(publicDto, domainEntitiesProvider));

		return result;
	}
    }
}
