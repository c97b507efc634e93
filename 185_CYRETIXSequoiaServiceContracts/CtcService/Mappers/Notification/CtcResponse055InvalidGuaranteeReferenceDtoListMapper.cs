/*
 * Converts lists of 055 invalid guarantee references element by element, in both directions,
 * delegating each item to CtcResponse055InvalidGuaranteeReferenceDtoMapper. Null and empty inputs
 * both give a new empty list, never null.
 */
using System.Linq;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse055InvalidGuaranteeReferenceDtoListMapper
	{
		public static List<CtcResponse055InvalidGuaranteeReferenceDto> ToDto(this List<ICtcResponse055InvalidGuaranteeReference> domainList)
		{
		    if (null == domainList || !domainList.Any())
		    {
		        return new List<CtcResponse055InvalidGuaranteeReferenceDto>();
		    }

		    var publicDtoList = new List<CtcResponse055InvalidGuaranteeReferenceDto>();

			// Order and count are kept. A null element maps to null, so [x, null] becomes [dtoX,
			// null].
			foreach (var domainObject in domainList)
			{
				publicDtoList.Add(domainObject.ToDto());
			}

		    return publicDtoList;
		}

		public static List<ICtcResponse055InvalidGuaranteeReference> ToDomain(this List<CtcResponse055InvalidGuaranteeReferenceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDtoList || !publicDtoList.Any())
		    {
		        return new List<ICtcResponse055InvalidGuaranteeReference>();
		    }

			var domainList = new List<ICtcResponse055InvalidGuaranteeReference>();

			foreach (var publicDto in publicDtoList)
			{
				// Every element is created through the same provider passed to this method.
				domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
			}

		    return domainList;
		}
	}
}
