using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsGuaranteeListMapper
	{
		public static IList<ICdsGuarantee> ToDomain(this List<HeliosCdsGuarantee> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input returns null, not an empty list; a null guarantee becomes a null
			// entry.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var guaranteeDomain = new List<ICdsGuarantee>();

			foreach (var heliosCdsGuarantee in mapFromList)
			{
				guaranteeDomain.Add(heliosCdsGuarantee.ToDomain(domainEntitiesProvider));
			}

			return guaranteeDomain;
		}
	}
}
