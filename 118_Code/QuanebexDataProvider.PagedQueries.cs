/*
 * Turns one page of inventory view rows into inventory summary entities. GetEntities runs a paged
 * query through a new transaction-aware persistence manager. For each row it asks the domain
 * entities provider for a summary keyed by the row's inventory ID, copies the row's values onto it
 * and returns the summaries in query order. A null query result yields an empty list, so callers
 * never receive null.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.DataProvider.Contracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    #region Using Directives

    #endregion

    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
    {
        #region Variables and Constants

        /// <summary>
        ///   The Logger
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo
                                                                                                    .GetCurrentMethod()
                                                                                                    .DeclaringType);

        #endregion

        #region Private Methods

        /// <summary>
        /// The page bounds and filter come wholly from pagedFilterQuery, so the number of summaries
        /// returned is whatever page the caller built into that query.
        /// </summary>
        private IList<IQuanebexInventorySummary> GetEntities(PagedRdbQuery pagedFilterQuery)
        {
            #region Variables and Constants

            var summariesToBeReturned = new List<IQuanebexInventorySummary>();

            #endregion

            // A manager is created on each call rather than held in a field, so every page query
            // runs through its own instance.
            var persistenceManager = new PersistenceManagerFactory().CreateTransactionAwarePersistenceManager();

            // The query uses the DataSourceOnly strategy, and its result can be null; the check
            // below handles that case.
            EntityList<ListErtsInventoryView> listQuanebexInventoryView = persistenceManager.GetEntities<ListErtsInventoryView>(pagedFilterQuery, QueryStrategy.DataSourceOnly);

            if (listQuanebexInventoryView == null)
            {
                return summariesToBeReturned;
            }

            #region Create View Model Summaries

            // The entity list is copied into a plain list before the loop, so the loop walks a
            // fixed snapshot of the page.
            List<ListErtsInventoryView> inventoryList = listQuanebexInventoryView.ToList();

            foreach (ListErtsInventoryView inventory in inventoryList)
            {
                // Each summary comes from the domain provider, created for the row's inventory ID,
                // and is then filled from the row.
                IQuanebexInventorySummary quanebexInventorySummary =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInventorySummary>(inventory.ErtsInventoryID);

                // InjectFrom copies properties whose names and types match between the view and
                // the summary. Names that differ only in ID versus Id casing do not match, which
                // is why the key fields are assigned by hand below.
                quanebexInventorySummary.InjectFrom(inventory);

                // These assignments run after the injection, so their values replace anything it
                // copied into the same properties.
                quanebexInventorySummary.ErtsInventoryId = inventory.ErtsInventoryID;
                quanebexInventorySummary.AgentId = inventory.AgentID;
                quanebexInventorySummary.BadgeId = inventory.BadgeID;
                quanebexInventorySummary.CarrierId = inventory.CarrierID;
                quanebexInventorySummary.ConsignmentStateId = inventory.ConsignmentStateID;
                quanebexInventorySummary.CustomsStatusId = inventory.CustomsStatusID;
                quanebexInventorySummary.OriginLocationId = inventory.OriginLocationID;
                quanebexInventorySummary.OriginUnLocationId = inventory.OriginUnLocationID;
                quanebexInventorySummary.DestinationLocationId = inventory.DestinationLocationID;
                quanebexInventorySummary.DestinationUnLocationId = inventory.DestinationUnLocationID;
                quanebexInventorySummary.SdcCodeId = inventory.SdcCodeID;
                quanebexInventorySummary.NominatedAgentId = inventory.NominatedAgentID;
                quanebexInventorySummary.ConsignmentCategoryId = inventory.ConsignmentCategoryID;
                quanebexInventorySummary.OriginPortCode = inventory.OriginPortCode;
                quanebexInventorySummary.ErtsInventoryStatusId = inventory.ErtsInventoryStatusID;

                // Summaries are added in the order the query returned the rows, so the page's sort
                // order is kept.
                summariesToBeReturned.Add(quanebexInventorySummary);
            }

            #endregion

            return summariesToBeReturned;
        }

        #endregion
    }
}
