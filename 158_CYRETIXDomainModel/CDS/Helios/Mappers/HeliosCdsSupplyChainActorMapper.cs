/*
 * Builds a domain supply chain actor from a Helios actor by creating the entity through the
 * provider and copying Role, Identifier and Order. A null source returns null without creating an
 * entity.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsSupplyChainActorMapper
	{
		public static ICdsSupplyChainActor ToDomain(this HeliosCdsSupplyChainActor mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>();

			mapTo.Role = mapFrom.Role;
			mapTo.Identifier = mapFrom.Identifier;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
