/*
 * Creates a domain package through the provider and copies type, marks and Order, handling Number
 * separately. A null source returns null.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsPackageMapper
	{
		public static ICdsPackage ToDomain(this HeliosCdsPackage mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>();

			mapTo.Type = mapFrom.Type;
		    // Number is copied only when present, cast to int; when it is null, the entity keeps
		    // whatever Number the provider gave it.
		    if (mapFrom.Number != null)
		        mapTo.Number = (int) mapFrom.Number;
			mapTo.Marks = mapFrom.Marks;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
