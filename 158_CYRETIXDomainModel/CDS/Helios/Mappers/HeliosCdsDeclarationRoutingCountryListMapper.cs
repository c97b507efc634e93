using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDeclarationRoutingCountryListMapper
	{
		public static IList<ICdsDeclarationRoutingCountry> ToDomain(this List<HeliosCdsDeclarationRoutingCountry> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input yields null, not an empty list; a null element yields a null
			// entry.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var guaranteeDomain = new List<ICdsDeclarationRoutingCountry>();

			foreach (var heliosCdsGuarantee in mapFromList)
			{
				guaranteeDomain.Add(heliosCdsGuarantee.ToDomain(domainEntitiesProvider));
			}

			return guaranteeDomain;
		}
	}
}
