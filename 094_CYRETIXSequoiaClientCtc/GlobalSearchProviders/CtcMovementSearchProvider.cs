/*
 * Finds transit movements whose trader reference equals the search text, which must be 1 to 22
 * uppercase letters or digits. Each hit becomes a container-built CtcMovementSearchProviderResult.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.GlobalSearchProviders
{
    public class CtcMovementSearchProvider : IReferenceSearchProvider
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        private ICtcServiceClient m_CtcServiceClient;

        private ICtcServiceClient CtcServiceClient
        {
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
        }

        public CtcMovementSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
        }

        public bool CanSearchString(string searchString)
        {
            return Regex.IsMatch(searchString, @"^[A-Z0-9]{1,22}$");
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var results = new List<ISearchProviderResult>();
            // Null or non-matching input returns an empty list without calling the service.
            if (searchString == null || !CanSearchString(searchString))
            {
                return results;
            }
            // Every movement returned becomes one result, with no paging.
            foreach (CtcMovementGlobalFindInformation dvo in CtcServiceClient.GetCtcMovementInformation(new SequoiaQuery(string.Format("TraderReference = '{0}'",searchString))))
            {
                // Resolving from the container supplies the event aggregator that OpenResult uses.
                var searchResult = m_UnityContainer.Resolve<CtcMovementSearchProviderResult>();
                searchResult.MovementId = dvo.CtcMovementId;
                searchResult.Reference = dvo.TraderReferenceNumber;
                searchResult.Description = "Transit Movement";
                results.Add(searchResult);
            }
            return results;
        }
    }
}
