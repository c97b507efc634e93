using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsTaxLineListMapper
	{
		public static IList<ICdsTaxline> ToDomain(this List<HeliosCdsTaxline> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input yields null, not an empty list; null tax lines become null
			// entries.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var taxDomain = new List<ICdsTaxline>();

			foreach (var heliosTax in mapFromList)
			{
				taxDomain.Add(heliosTax.ToDomain(domainEntitiesProvider));
			}

			return taxDomain;
		}
	}
}
