/*
 * Builds a domain guarantee from a Helios guarantee by creating the entity through the provider.
 * It copies type, both references, access code, currency, amount, office and Order field for
 * field. A null source returns null, which the guarantee list mapper passes on as a null entry.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using AutoMapper;
using ImpromptuInterface;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsGuaranteeMapper
	{
		public static ICdsGuarantee ToDomain(this HeliosCdsGuarantee mapFrom, IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (mapFrom == null)
				return null;

			var mapTo = domainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>();

			mapTo.Type = mapFrom.Type;
			mapTo.Reference = mapFrom.Reference;
		    mapTo.OtherReference = mapFrom.OtherReference;
			mapTo.AccessCode = mapFrom.AccessCode;
			mapTo.Currency = mapFrom.Currency;
			mapTo.Amount = mapFrom.Amount;
			mapTo.Office = mapFrom.Office;
			mapTo.Order = mapFrom.Order;
			
			return mapTo;
		}
	}
}
