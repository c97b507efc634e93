/*
 * Collects the data needed to archive either a consolidation or a single shipment and returns it
 * in an ArchiveDataPoco. For a consolidation, it reads the summary row, then the non-deleted
 * shipments linked to it, any job costing data, and the documents that reference either the
 * consolidation or its job costing header. Each public method opens one database connection and
 * passes it to every helper it calls. Both public methods return null when the requested record is
 * not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        public ArchiveDataPoco GetArchivableConsol(Guid consolidationId)
        {
            Logger.Debug(x => x.Message("Request reveiced to GetArchivableConsol for ConsolidationID:[{0}]", consolidationId));
            var archiveDataPoco = new ArchiveDataPoco();

            using (IDatabase database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                // The clause has only a WHERE part, so PetaPoco builds the SELECT from the poco's
                // mapping. A missing row gives null, and the method then returns null instead of a
                // half-filled poco.
                var writableConsolidation = database.FirstOrDefault<ConsolidationSummaryPoco>("Where [ConsolidationID] = @0", consolidationId);
                if (writableConsolidation == null)
                {
                    Logger.Error(x => x.Message("No Consolidation could be found with ID: [{0}]", consolidationId));

                    return null;
                }
                archiveDataPoco.ConsolidationId = writableConsolidation.ConsolidationId;
                archiveDataPoco.ConsolMaster = writableConsolidation.MasterDocument;
                archiveDataPoco.ConsolHouse = writableConsolidation.HouseDocument;
                archiveDataPoco.CreatedOn = writableConsolidation.CreatedOn;
                Logger.Debug(x => x.Message("Consolidation information found, About to fetch shipments associated to ConsolidationID: [{0}]", consolidationId));
                // This can be null instead of an empty list when no shipments are linked.
                archiveDataPoco.Shipments = GetShipmentsLinkedToConsolidation(database, consolidationId);
                // The consolidation ID is always the first reference ID. The job costing header ID
                // is added only when job costing exists, so documents attached to either one come
                // back in a single lookup. With job costing present, two IDs are passed.
                IList<Guid> documentRefIds = new List<Guid>{consolidationId};
                Logger.Debug(x => x.Message("Attempting to retrieve JobCosting information for ConsolidationID: [{0}]", consolidationId));
                var jobCostingInfo = GetJobCostingInformation(database, consolidationId);
                if (jobCostingInfo != null)
                {
                    Logger.Debug(x => x.Message("Job Costing data found."));
                    archiveDataPoco.JobCosting = new JobCostingDataPoco { InvoiceNumbers = jobCostingInfo.InvoiceNumbers };
                    documentRefIds.Add(jobCostingInfo.JobCostingHeaderId);
                }

                Logger.Debug(x => x.Message("About to retrieve Documents associated with ConsolidationID: [{0}]", consolidationId));
                // This step must run after the job costing lookup, or documents linked to the job
                // costing header would be missed.
                archiveDataPoco.Documents = GetAssociatedDocuments(database, documentRefIds);
            }

            Logger.Debug(x => x.Message("Returning Consolidation data for ConsolidationID: [{0}]", consolidationId));
            return archiveDataPoco;
        }

        /// <summary>
        /// Returns null, not an empty list, when no non-deleted shipment points at the
        /// consolidation. IDs for which GetShipment returns null are skipped, so three IDs with one
        /// unresolved give a list of two.
        /// </summary>
        private IList<ShipmentDataPoco> GetShipmentsLinkedToConsolidation(IDatabase database, Guid consolidationId)
        {
            PetaPoco.Sql query = PetaPoco.Sql
                .Builder.Select(new object[]
                {
                    "[ShipmentID]"
                })
                .From(new object[]
                {
                    "[Shipment].[Shipment]"
                })
                .Where("[ConsolidationID] = @0 AND [IsDeleted] = 0", consolidationId);

            Logger.Debug(x => x.Message("Fetching Ids of Shipments which are associated to ConsolidationID: [{0}] with query: [{1}]", consolidationId, query.SQL));

            // Each row holds only the ShipmentID column, so it maps directly to a Guid.
            IList<Guid> shipmentIds = database.Fetch<Guid>(query);
            if (shipmentIds == null || !shipmentIds.Any())
            {
                Logger.Debug(x => x.Message("No shipments associated with Consolidation"));

                return null;
            }

            Logger.Debug(x => x.Message("Database returned [{0}] associated shipments", shipmentIds.Count));
            var shipments = new List<ShipmentDataPoco>();
            foreach (var id in shipmentIds)
            {
                // Every lookup reuses the caller's open connection, so there is one query path per
                // shipment ID.
                ShipmentDataPoco sp = GetShipment(database, id);
                if (sp != null)
                    shipments.Add(sp);

            }
            return shipments;
        }

        public ArchiveDataPoco GetArchivableShipment(Guid shipmentId)
        {
            Logger.Debug(x => x.Message("Request reveiced to GetArchivableShipment for ShipmentID:[{0}]", shipmentId));
            using (IDatabase database = m_DatabaseProvider.GetDatabase(ConnectionString, ProviderName))
            {
                ShipmentDataPoco shipmentData = GetShipment(database, shipmentId);
                if (shipmentData == null)
                {
                    // A shipment that is not found gives null, the same contract as the
                    // consolidation path.
                    return null;
                }
                Logger.Debug(x => x.Message("Returning Shipment data for Shipment ID: [{0}]", shipmentId));
                // Only Shipments is set. ConsolidationId, documents and job costing keep their
                // default values for a standalone shipment.
                return new ArchiveDataPoco
                       {
                           Shipments =
                               new List<ShipmentDataPoco>
                               {
                                   shipmentData
                               }
                       };
            }
        }
    }
}
