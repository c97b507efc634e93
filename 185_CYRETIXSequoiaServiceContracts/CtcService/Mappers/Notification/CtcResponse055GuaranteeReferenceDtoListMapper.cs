/*
 * Converts lists of 055 guarantee references element by element, in both directions, delegating
 * each item to CtcResponse055GuaranteeReferenceDtoMapper. Null and empty inputs both produce a new
 * empty list, never null.
 */
using System.Linq;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse055GuaranteeReferenceDtoListMapper
	{
		public static List<CtcResponse055GuaranteeReferenceDto> ToDto(this List<ICtcResponse055GuaranteeReference> domainList)
		{
		    if (null == domainList || !domainList.Any())
		    {
		        return new List<CtcResponse055GuaranteeReferenceDto>();
		    }

		    var publicDtoList = new List<CtcResponse055GuaranteeReferenceDto>();

			// Elements are mapped in order, and a null element maps to null. For example, [a,
			// null, b] becomes [dtoA, null, dtoB], keeping its length and positions.
			foreach (var domainObject in domainList)
			{
				publicDtoList.Add(domainObject.ToDto());
			}

		    return publicDtoList;
		}

		public static List<ICtcResponse055GuaranteeReference> ToDomain(this List<CtcResponse055GuaranteeReferenceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDtoList || !publicDtoList.Any())
		    {
		        return new List<ICtcResponse055GuaranteeReference>();
		    }

			var domainList = new List<ICtcResponse055GuaranteeReference>();

			foreach (var publicDto in publicDtoList)
			{
				// Each element receives the same provider, so every new entity in the result comes
				// from one factory.
				domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
			}

		    return domainList;
		}
	}
}
