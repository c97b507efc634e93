/*
 * Searches CDS declarations whose trader reference equals the search text and returns one result
 * row per match. Each row is a container-resolved CdsDeclarationSearchProviderResult showing the
 * declaration UCR, the internal type description and the status description. Callers are expected
 * to gate calls to Search with CanSearchString. The declaration service client is created from the
 * factory on first use and then cached.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GlobalSearchProviders
{
    public class CdsDeclarationTraderReferenceSearchProvider : IReferenceSearchProvider
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until the property below first reads it, and is then kept for reuse.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        public CdsDeclarationTraderReferenceSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        public bool CanSearchString(string searchString)
        {
            // Accepts 1 to 19 letters of either case, digits or hyphens. "ref-01" passes, whereas
            // the LRN providers would reject it because of the lowercase letters and the hyphen.
            return Regex.IsMatch(searchString, @"^[A-Za-z0-9-]{1,19}$");
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var results = new List<ISearchProviderResult>();

            // Exact match on TraderReference, with the search text wrapped in single quotes.
            var records = CdsDeclarationServiceClient.GetCdsDeclarationInformation(new SequoiaQuery(string.Format("TraderReference = '{0}'", searchString)));
            foreach (var record in records)
            {
                // Each record gets its own container-built result so that it has its own event
                // services. No JobIdentifier is set, so opening the row always opens the
                // declaration.
                var result = m_UnityContainer.Resolve<CdsDeclarationSearchProviderResult>();
                result.DeclarationId = record.CdsDeclarationId;
                result.InternalDeclarationType = record.InternalDeclarationType;
                result.Reference = record.DeclarationUcr;
                result.Description = string.Format("CDS {0}", record.InternalDeclarationType.Description);
                result.Comments = record.DeclarationStatus.Description;

                results.Add(result);
            }

            // No matching records gives an empty list.
            return results;
        }
    }
}
