/*
 * Converts a Helios declaration party into the domain ICdsDeclarationParty. It asks the entities
 * provider for a new entity and copies the identification number, name and address fields across
 * one-to-one. A null source yields null rather than an empty entity, so callers must handle a
 * missing party.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDeclarationPartyMapper
	{
		public static ICdsDeclarationParty ToDomain(this HeliosCdsDeclarationParty mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

			mapTo.IdentificationNumber = mapFrom.IdentificationNumber;
			mapTo.Name = mapFrom.Name;
			mapTo.Street = mapFrom.Street;
			mapTo.City = mapFrom.City;
			mapTo.PostCode = mapFrom.PostCode;
			mapTo.Country = mapFrom.Country;

			return mapTo;
		}
	}
}
