/*
 * Converts whole lists of functional errors between domain and DTO form by passing each element,
 * in order, through CtcFunctionalErrorDtoMapper.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
    public static class CtcFunctionalErrorDtoListMapper
    {
	public static List<CtcFunctionalErrorDto> ToDto(this List<ICtcFunctionalError> domainList)
	{
		// A null or empty input gives a new empty list rather than null, so callers can iterate
		// the result without checking it first.
		if (domainList == null || !domainList.Any()) return new List<CtcFunctionalErrorDto>();

		var result = new List<CtcFunctionalErrorDto>();
		
		foreach (var domainObject in domainList)
			result.Add(CtcFunctionalErrorDtoMapper.ToDto(domainObject));

		return result;
	}
	
	
	public static List<ICtcFunctionalError> ToDomain(this List<CtcFunctionalErrorDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
	{
		// An empty or null list returns before the provider is used, so no entity is created for
		// it.
		if (publicDtoList == null || !publicDtoList.Any()) return new List<ICtcFunctionalError>();

		var result = new List<ICtcFunctionalError>();
		
		foreach (var publicDto in publicDtoList)
			result.Add(CtcFunctionalErrorDtoMapper.ToDomain(publicDto, domainEntitiesProvider));

		return result;
	}
    }
}
