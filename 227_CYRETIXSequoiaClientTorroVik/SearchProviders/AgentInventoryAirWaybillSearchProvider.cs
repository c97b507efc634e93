/*
 * Answers global search strings that look like air waybill references. It cleans the string,
 * splits it into prefix, master, split and house parts, and fetches matching AgentInventory
 * records from the data source. The query is limited to the import badge roles of the logged-in
 * user. Each record found is wrapped in a result object resolved from the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.SearchProviders
{
    class AgentInventoryAirWaybillSearchProvider : IReferenceSearchProvider
    {
        protected IPersistenceController PersistenceController { get; private set; }
        protected IUnityContainer Container { get; private set; }

        public AgentInventoryAirWaybillSearchProvider(IPersistenceControllerService persistenceControllerService, IUnityContainer container)
        {
            // Uses the shared controller rather than creating one, so fetched records go into the
            // common cache.
            PersistenceController = persistenceControllerService.GetSharedPersistenceController();
            Container = container;
        }

        public bool CanSearchString(string searchString)
        {
            // Separators are stripped and letters upper-cased first. What remains must be a
            // three-character prefix and 8 digits, followed by nothing, an 8-character split, a
            // split plus 2 digits, or 2 digits. That gives lengths 11, 19, 21 or 13.
            return System.Text.RegularExpressions.Regex.IsMatch(Regex.Replace(searchString.ToUpper(), @"[^A-Z0-9]", ""), @"^([A-Z0-9]{3})(([0-9]{8})|([0-9]{8}[A-Z0-9]{8})|([0-9]{8}[A-Z0-9]{8}[0-9]{2})|([0-9]{8}[0-9]{2}))$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// This is an iterator, so no parsing or fetching happens until the results are enumerated.
        /// </summary>
        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var cleanSearchString = Regex.Replace(searchString.ToUpper(), @"[^A-Z0-9]", "");
            if (cleanSearchString.Length < 11)
                yield break;
            var prefix = cleanSearchString.Substring(0, 3);
            var masterAwb = cleanSearchString.Substring(3, 8);
            string splitAwb = null;
            string houseAwb = null;

            // Example: "123-45678901-12" cleans to "1234567890112", which is 13 characters long.
            // It gives prefix "123", master "45678901", no split, and house "12" from the last two
            // characters.
            if (cleanSearchString.Length >= 19)
            {
                splitAwb = cleanSearchString.Substring(11, 8);
            }

            if (cleanSearchString.Length > 19 || cleanSearchString.Length == 13)
            {
                houseAwb = cleanSearchString.Substring(cleanSearchString.Length - 2, 2);
            }

            var roleQuery = BadgeQueries.GetAllImportBadgeCodesForUserQuery(PersistenceController.LoggedInUser);

            var badges = PersistenceController.FetchEntities<Badge>(roleQuery);

            var rdbQuery = AgentInventoryQueries.GetGlobalSearchAgentInventoryQuery(badges.Select(badge => badge.Role).ToArray(),
                                                                                    prefix, masterAwb,
                                                                                    splitAwb, houseAwb);
            
            // DataSourceOnly skips the cache, so results reflect the stored data at search time.
            var records = PersistenceController.FetchEntities<AgentInventory>(rdbQuery, QueryStrategy.DataSourceOnly);

            foreach (var agentInventory in records)
            {
                var result = Container.Resolve<AgentInventoryAirWaybillSearchProviderResult>();
                result.AgentInventory = agentInventory;
                yield return result;
            }
        }
    }
}
