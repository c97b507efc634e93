using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsFiscalReferenceListMapper
	{
		public static IList<ICdsFiscalReference> ToDomain(this List<HeliosCdsFiscalReference> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input gives null, not an empty list; null elements become null
			// entries.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var guaranteeDomain = new List<ICdsFiscalReference>();

			foreach (var heliosFiscalReference in mapFromList)
			{
				guaranteeDomain.Add(heliosFiscalReference.ToDomain(domainEntitiesProvider));
			}

			return guaranteeDomain;
		}
	}
}
