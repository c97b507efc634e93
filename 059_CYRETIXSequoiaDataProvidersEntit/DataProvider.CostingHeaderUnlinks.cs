/*
 * Removes the link between a job costing header and a job header, shipment, consolidation or
 * inventory record. Each method opens a database from m_DatabaseProvider, enlists it for the
 * block, loads the matching link row and logs and returns without changes when none is found.
 * Shipment, consolidation and inventory links are looked up by both ids and simply deleted. The
 * job header case finds the link by costing header alone, checks through its task status row that
 * it belongs to the given job header, then deletes the link and flags the task status as deleted.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    public partial class DataProvider
        : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Any problem except a job header mismatch ends in a log entry and a normal return, so
        /// callers can't tell "unlinked" from "nothing to unlink".
        /// </summary>
        public void UnlinkJobCostingHeaderFromJobHeader(Guid jobHeaderId, Guid jobCostingHeaderId)
        {
            var LN = new
            {
                jobCostingHeaderId = jobCostingHeaderId,
                jobHeaderId = jobHeaderId
            };

            m_Logger.Debug(x => x.Message("Request received to UnlinkJobCostingHeaderFromJobHeader"));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                // The link is found by costing header id only; if several rows match, only the
                // first one returned is handled.
                var jobCostingHeader =
                    database.FirstOrDefault<JobTaskStatusJobCostingPoco>("WHERE [JobCostingHeaderID] = @0", LN.jobCostingHeaderId);

                if (jobCostingHeader == null)
                {
                    m_Logger.Warn(
                        x =>
                        x.Message("There was no link found in [Job].[JobTaskStatusJobCosting] " + String.Format("for JobCostingHeader: [{0}]", LN.jobCostingHeaderId)));

                    // A missing link is only a warning, not an error.
                    return;
                }

                //check jobstatus link is correct
                var jobStatus = database.FirstOrDefault<JobTaskStatusPoco>("WHERE [JobTaskStatusID] = @0", jobCostingHeader.JobTaskStatusId);

                // The link points at a task status that can't be loaded: it is logged as an error
                // and the link row is left in place.
                if (jobStatus == null)
                {
                    m_Logger.Error(x => x.Message(String.Format("Unable to find JobTaskStatus with ID: [{0}]", jobCostingHeader.JobTaskStatusId)));

                    return;
                }

                // Example: the link for costing header C leads to a task status on job header J2
                // while the caller passed J1. The method throws, and since this happens before any
                // delete, neither row changes.
                if (jobStatus.JobHeaderId != LN.jobHeaderId)
                {
                    m_Logger.Error(
                        x =>
                        x.Message(
                            String.Format("The JobTaskStatus found associated to JobCostinHeaderID: [{0}] ", LN.jobCostingHeaderId)
                            + String.Format("was not linked to the expected JobHeader: [{0}]. It is actually linked to ", LN.jobHeaderId)
                            + String.Format("JobHeaderID: [{0}]", jobStatus.JobHeaderId)));

                    throw new InvalidOperationException("JobCostingHeader associated to incorrect JobHeader");
                }

                m_Logger.Debug(
                    x =>
                    x.Message(String.Format("Deleting JobTaskStatusJobCosting Record and Job.JobTaskStatus row associated to JobCostingHeader:[{0}]",
                                            LN.jobCostingHeaderId)));

                // The link row is physically removed, while the task status row below is only
                // flagged.
                database.Delete(jobCostingHeader);

                // Soft delete: the task status row stays in the table with IsDeleted set and
                // ModifiedOn stamped with local time from DateTime.Now.
                jobStatus.IsDeleted = true;
                jobStatus.ModifiedOn = DateTime.Now;
                database.Update(jobStatus);
            }
        }

        /// <summary>
        /// Both ids must match the same link row, so a costing header linked to a different
        /// shipment is reported as not found.
        /// </summary>
        public void UnlinkJobCostingHeaderFromShipment(Guid shipmentId, Guid jobCostingHeaderId)
        {
            var LN = new
            {
                shipmentId = shipmentId,
                jobCostingHeaderId = jobCostingHeaderId
            };

            m_Logger.Debug(x => x.Message("Request received to UnlinkJobCostingHeaderFromShipment"));

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var link =
                    database.FirstOrDefault<ShipmentJobCostingPoco>("WHERE [ShipmentID] = @0 AND [JobCostingHeaderID] = @1", LN.shipmentId, LN.jobCostingHeaderId);

                // Unlike the job header case, a missing link is logged as an error, yet the method
                // still returns without throwing.
                if (link == null)
                {
                    m_Logger.Error(
                        x =>
                        x.Message("No link was found in [System].[ShipmentJobCosting] "
                                  + String.Format("with ShipmentID: [{0}] and JobCostingHeaderID: [{1}]", LN.shipmentId, LN.jobCostingHeaderId)));

                    return;
                }

                m_Logger.Debug(
                    x =>
                    x.Message("Removing link from [System].[ShipmentJobCosting] for" + String.Format(" ShipmentID: [{0}] and JobCostingHeaderID: [{1}]", LN.shipmentId, LN.jobCostingHeaderId)));

                // Only the link row is deleted; the shipment and costing header rows are not
                // touched.
                database.Delete(link);
            }
        }

        /// <summary>
        /// Same pattern as the shipment unlink, but without the initial debug log.
        /// </summary>
        public void UnlinkJobCostingHeaderFromConsolidation(Guid consolidationId, Guid jobCostingHeaderId)
        {
            var LN = new
            {
                consolidationId = consolidationId,
                jobCostingHeaderId = jobCostingHeaderId
            };

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                // The pair of ids selects the row, so an unrelated consolidation's link to the
                // same costing header stays.
                var link =
                    database.FirstOrDefault<ConsolidationJobCostingPoco>("WHERE [ConsolidationID] = @0 AND [JobCostingHeaderID] = @1", LN.consolidationId,
                                                           LN.jobCostingHeaderId);

                if (link == null)
                {
                    m_Logger.Error(
                        x =>
                        x.Message("No link was found in [System].[ConsolidationJobCosting] "
                                  + String.Format("with ConsolidationID: [{0}] and JobCostingHeaderID: [{1}]", LN.consolidationId, LN.jobCostingHeaderId)));

                    return;
                }

                m_Logger.Debug(
                    x =>
                    x.Message("Removing link from [System].[ConsolidationJobCosting] for" + String.Format(" ConsolidationID: [{0}] and JobCostingHeaderID: [{1}]", LN.consolidationId, LN.jobCostingHeaderId)));

                // Only the link row is removed.
                database.Delete(link);
            }
        }

        /// <summary>
        /// The inventory id is matched against the [ErtsInventoryID] column, not a column named
        /// after the parameter.
        /// </summary>
        public void UnlinkJobCostingHeaderFromQuanebexInventory(Guid quanebexInventoryId, Guid jobCostingHeaderId)
        {
            var LN = new
            {
                quanebexInventoryId = quanebexInventoryId,
                jobCostingHeaderId = jobCostingHeaderId
            };

            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
            {
                var link =
                    database.FirstOrDefault<QuanebexInventoryJobCostingPoco>("WHERE [ErtsInventoryID] = @0 AND [JobCostingHeaderID] = @1", LN.quanebexInventoryId,
                                                           LN.jobCostingHeaderId);

                // A missing link is logged and the method returns with nothing deleted.
                if (link == null)
                {
                    m_Logger.Error(
                        x =>
                        x.Message("No link was found in [System].[QuanebexInventoryJobCosting] "
                                  + String.Format("with QuanebexInventoryID: [{0}] and JobCostingHeaderID: [{1}]", LN.quanebexInventoryId, LN.jobCostingHeaderId)));

                    return;
                }

                m_Logger.Debug(
                    x =>
                    x.Message("Removing link from [System].[QuanebexInventoryJobCosting] for" + String.Format(" QuanebexInventoryID: [{0}] and JobCostingHeaderID: [{1}]", LN.quanebexInventoryId, LN.jobCostingHeaderId)));

                // Only the link row is removed; the inventory and costing header rows stay.
                database.Delete(link);
            }
        }
    }
}
