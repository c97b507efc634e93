using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HelliosCdsAuthorisationHolderListMapper
	{
		public static IList<ICdsAuthorisationHolder> ToDomain(this List<HelliosCdsAuthorisationHolder> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input returns null instead of an empty list; a null holder maps to a
			// null entry.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var authorisationDomain = new List<ICdsAuthorisationHolder>();

			foreach (var heliosAuthorisation in mapFromList)
			{
				authorisationDomain.Add(heliosAuthorisation.ToDomain(domainEntitiesProvider));
			}

			return authorisationDomain;
		}
	}
}
