/*
 * Maps whole lists of response 055 guarantee references, in both directions, by calling the
 * single-item mapper for each element in order. Both methods return null for a null or empty list,
 * so a round trip turns an empty list into null.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response055GuaranteeReferenceHeliosDtoListMapper
	{
		public static List<Ncts5Response055GuaranteeReferenceHeliosDto> ToHeliosContract( this List<ICtcResponse055GuaranteeReference> domainList )
		{
			// A null or empty list gives null, not an empty list. For example, an empty list of 0
			// items maps to null.
			if ( domainList == null || !domainList.Any() )
			{
				return null;
			}

			var tList = new List<Ncts5Response055GuaranteeReferenceHeliosDto>();
			foreach ( var domainObject in domainList )
			{
				// A null element goes through the item mapper, which returns null for it, so the
				// output keeps that null. Three items with the second null give three results with
				// null at index 1.
				tList.Add( domainObject.ToHeliosContract() );
			}

			return tList;
		}

		public static List<ICtcResponse055GuaranteeReference> ToDomain( this List<Ncts5Response055GuaranteeReferenceHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDtoList == null || !publicDtoList.Any() )
			{
				return null;
			}

			var seqList = new List<ICtcResponse055GuaranteeReference>();
			foreach ( var publicDto in publicDtoList )
			{
				// Every element gets the same provider, and foreach keeps the input order.
				seqList.Add( publicDto.ToDomain( domainEntitiesProvider ) );
			}

			return seqList;
		}
	}
}
