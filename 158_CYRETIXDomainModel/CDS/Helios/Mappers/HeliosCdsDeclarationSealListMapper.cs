using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDeclarationSealListMapper
	{
		public static IList<ICdsDeclarationSeal> ToDomain(this List<HeliosCdsDeclarationSeal> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input returns null rather than an empty list, so callers must
			// null-check.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var sealDomain = new List<ICdsDeclarationSeal>();

			foreach (var heliosCdsDeclarationSeal in mapFromList)
			{
				sealDomain.Add(heliosCdsDeclarationSeal.ToDomain(domainEntitiesProvider));
			}

			return sealDomain;
		}
	}
}
