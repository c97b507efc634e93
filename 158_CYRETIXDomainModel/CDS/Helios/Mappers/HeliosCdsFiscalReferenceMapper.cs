/*
 * Creates a domain fiscal reference through the provider and copies Role, Identifier and Order
 * unchanged. A null source returns null before any entity is created, which keeps null elements as
 * null entries in the list mapper.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsFiscalReferenceMapper
	{
		public static ICdsFiscalReference ToDomain(this HeliosCdsFiscalReference mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsFiscalReference>();

			mapTo.Role = mapFrom.Role;
			mapTo.Identifier = mapFrom.Identifier;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
