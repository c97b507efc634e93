using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsProcedureCodeListMapper
	{
		public static IList<ICdsProcedureCode> ToDomain(this List<HeliosCdsProcedureCode> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input gives null instead of an empty list; null elements become null
			// entries.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var codesDomain = new List<ICdsProcedureCode>();

			foreach (var heliosProcedureCode in mapFromList)
			{
				codesDomain.Add(heliosProcedureCode.ToDomain(domainEntitiesProvider));
			}

			return codesDomain;
		}
	}
}
