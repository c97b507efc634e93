using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsPackageListMapper
	{
		public static IList<ICdsPackage> ToDomain(this List<HeliosCdsPackage> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input yields null rather than an empty list; null packages become null
			// entries.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var packageDomain = new List<ICdsPackage>();

			foreach (var heliosCdsPackage in mapFromList)
			{
				packageDomain.Add(heliosCdsPackage.ToDomain(domainEntitiesProvider));
			}

			return packageDomain;
		}
	}
}
