/*
 * Creates a domain routing-country entity from the provider and copies Country and Order. A null
 * source returns null without calling the provider, which lets the list mapper pass null elements
 * through as null entries.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDeclarationRoutingCountryMapper
	{
		public static ICdsDeclarationRoutingCountry ToDomain(this HeliosCdsDeclarationRoutingCountry mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationRoutingCountry>();

			mapTo.Country = mapFrom.Country;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
