/*
 * Recognises air waybill references typed into a search and finds matching inventory records. Both
 * methods upper-case the input and strip everything but letters and digits. A valid reference is a
 * 3-character prefix, an 8-digit master, and optionally an 8-character house and/or a 2-digit
 * split reference. Search slices the cleaned string at fixed positions, limits the query to the
 * logged-in user's badge roles, drops deleted records and yields one result per inventory.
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

namespace CYRETIX.Sequoia.Client.Erts.SearchProviders
{
    internal class ErtsAirWaybillSearchProvider : IReferenceSearchProvider
    {
        protected IPersistenceController PersistenceController { get; private set; }
        protected IUnityContainer Container { get; private set; }

        public ErtsAirWaybillSearchProvider(IPersistenceControllerService persistenceControllerService, IUnityContainer container)
        {
            PersistenceController = persistenceControllerService.GetSharedPersistenceController();
            Container = container;
        }

        public bool CanSearchString(string searchString)
        {
            // Accepted cleaned lengths are 11 (master), 13 (master plus split), 19 (master plus
            // house) and 21 (master plus house plus split).
            return Regex.IsMatch(Regex.Replace(searchString.ToUpper(), "[^A-Z0-9]", ""), "^([A-Z0-9]{3})(([0-9]{8})|([0-9]{8}[A-Z0-9]{8})|([0-9]{8}[A-Z0-9]{8}[0-9]{2})|([0-9]{8}[0-9]{2}))$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Iterator method, so nothing runs until enumeration. It expects input that passed
        /// CanSearchString, because shorter strings make Substring throw.
        /// </summary>
        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            var cleanString = Regex.Replace(searchString.ToUpper(), "[^A-Z0-9]", "");

            var airwaybillPrefix = cleanString.Substring(0, 3);
            var airwaybillMaster = cleanString.Substring(3, 8);
            string airwaybillHouse = null;
            string airwaybillSplitRef = null;

            // For example, "125-12345678-AB12CD34" cleans to 19 characters, giving house
            // "AB12CD34" from positions 11 to 18.
            if (cleanString.Length >= 19)
            {
                airwaybillHouse = cleanString.Substring(11, 8);
            }

            // Lengths 13 and 21 end in a split reference, so it is taken as the last two
            // characters; for example "12512345678 01" gives "01".
            if (cleanString.Length > 19 || cleanString.Length == 13)
            {
                airwaybillSplitRef = cleanString.Substring(cleanString.Length - 2, 2);
            }

            var badgeQuery = BadgeQueries.GetAllErtsBadgeCodesForUserQuery(PersistenceController.LoggedInUser);
            // Role of each badge the user holds, used to restrict which inventory records the
            // query returns.
            var errBadgeCodes = PersistenceController.FetchEntities<ErtsBadgeView>(badgeQuery).Select(badgeViewObject => badgeViewObject.Badge.Role).ToArray();

            var inventoryQuery = ErtsInventoryQueries.GetErtsInventoryRecords(errBadgeCodes, airwaybillPrefix, airwaybillMaster, airwaybillHouse, airwaybillSplitRef);
            inventoryQuery.AddClause(ErtsInventoryDataRow.IsRecordDeletedEntityColumn, EntityQueryOp.EQ, false);

            // DataSourceOnly sends the query to the data source rather than answering it from the
            // local cache.
            var inventories = PersistenceController.FetchEntities<ErtsInventory>(inventoryQuery, QueryStrategy.DataSourceOnly);

            foreach (var ertsInventory in inventories)
            {
                // Resolved through the container so the result's IEventAggregator constructor
                // argument is supplied.
                var airWaybillResult = Container.Resolve<ErtsAirWaybillSearchProviderResult>();
                airWaybillResult.ErtsInventory = ertsInventory;

                yield return airWaybillResult;
            }
        }
    }
}
