using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
	public static class HeliosCdsDocumentCertificateAuthorisationReferenceListMapper
	{
		public static IList<ICdsDocumentCertificateAuthorisationReference> ToDomain(this List<HeliosCdsDocumentCertificateAuthorisationReference> mapFromList, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Null or empty input returns null instead of an empty list; a null element maps to a
			// null entry.
			if (mapFromList == null || !mapFromList.Any())
				return null;

			var authorisationDomain = new List<ICdsDocumentCertificateAuthorisationReference>();

			foreach (var heliosReference in mapFromList)
			{
				authorisationDomain.Add(heliosReference.ToDomain(domainEntitiesProvider));
			}

			return authorisationDomain;
		}
	}
}
