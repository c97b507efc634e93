/*
 * Creates a domain procedure code through the provider and copies Code and Order. A null source
 * returns null, so the list mapper keeps a null entry in place.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsProcedureCodeMapper
	{
		public static ICdsProcedureCode ToDomain(this HeliosCdsProcedureCode mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>();

			mapTo.Code = mapFrom.Code;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
