/*
 * Finds transit movements whose movement reference number equals the search text. The
 * CanSearchString pattern accepts 1 to 35 uppercase letters or digits. Search builds a structured
 * query instead of a text filter, reads one page and returns a movement result for each hit, which
 * is opened later by trader reference.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.GlobalSearchProviders
{
    public class CtcMovementMrnSearchProvider : IReferenceSearchProvider
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        private Server.Client.CtcService.ICtcServiceClient m_CtcServiceClient;

        private Server.Client.CtcService.ICtcServiceClient CtcServiceClient
        {
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<Server.Client.CtcService.ICtcServiceClient>()); }
        }

        public CtcMovementMrnSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
        }

        public bool CanSearchString(string searchString)
        {
            return Regex.IsMatch(searchString, @"^[A-Z0-9]{1,35}$");
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            // Casting null to string picks the constructor that takes a text filter plus groups;
            // the single query line tests MovementReferenceNumber for equality with the search
            // text.
            var query = new SequoiaQuery((string)null, new List<IQueryGroup>
                {
                    new QueryGroup(QueryOperator.And, new List<IQueryLine> {
                                                                           new QueryLine("MovementReferenceNumber", ComparisonOperator.Equal, QueryOperator.And, new object[] { searchString }) })
                });

            // Passes a null cursor, so only the first page of results is read.
            Server.Client.CtcService.CtcMovementFindPage result = CtcServiceClient.GetCtcMovementFindPage(query, null);

            // A page with no results yields an empty list.
            if (!result.Results.Any())
            {
                return new List<ISearchProviderResult>();
            }

            var returnList = new List<ISearchProviderResult>();
            foreach (Server.Client.CtcService.CtcMovementFindResult dvo in result.Results)
            {
                // The match is on the movement reference number, but the result carries the trader
                // reference because CtcMovementSearchProviderResult opens movements by that value.
                var searchResult = m_UnityContainer.Resolve<CtcMovementSearchProviderResult>();
                searchResult.Reference = dvo.TraderReference;
                searchResult.Description = "Transit Movement";
                returnList.Add(searchResult);
            }
            return returnList;
        }
    }
}
