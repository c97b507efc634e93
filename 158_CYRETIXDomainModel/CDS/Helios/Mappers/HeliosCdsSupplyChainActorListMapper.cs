using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsSupplyChainActorListMapper
	{
		public static IList<ICdsSupplyChainActor> ToDomain(this List<HeliosCdsSupplyChainActor> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input returns null rather than an empty list; a null actor becomes a
			// null entry.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var guaranteeDomain = new List<ICdsSupplyChainActor>();

			foreach (var heliosCdsGuarantee in mapFromList)
			{
				guaranteeDomain.Add(heliosCdsGuarantee.ToDomain(domainEntitiesProvider));
			}

			return guaranteeDomain;
		}
	}
}
