/*
 * Builds a domain seal from a Helios seal by creating the entity through the provider and copying
 * the identification number and Order. A null source gives null, and no entity is created.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDeclarationSealMapper
	{
		public static ICdsDeclarationSeal ToDomain(this HeliosCdsDeclarationSeal mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSeal>();

			mapTo.IdentificationNumber = mapFrom.IdentificationNumber;
			mapTo.Order = mapFrom.Order;

			return mapTo;
		}
	}
}
