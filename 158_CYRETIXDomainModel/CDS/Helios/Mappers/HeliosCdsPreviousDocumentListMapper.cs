using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsPreviousDocumentListMapper
	{
		public static IList<ICdsPreviousDocument> ToDomain(this List<HeliosCdsPreviousDocument> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input returns null, not an empty list; a null element maps to a null
			// entry.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var documentDomain = new List<ICdsPreviousDocument>();

			foreach (var heliosDocument in mapFromList)
			{
				documentDomain.Add(heliosDocument.ToDomain(domainEntitiesProvider));
			}

			return documentDomain;
		}
	}
}
