/*
 * Reads and changes the links between jobs and delivery notes, and between consolidations,
 * shipments, air waybills and barcode labels. Delivery note and consolidation-shipment work runs
 * here against a database taken from m_DatabaseProvider, with each call opening and disposing its
 * own connection. Air waybill and barcode label calls are handed to a new AirWaybillImpl or
 * BarcodeLabelImpl, built around the same provider for each call, so nothing is kept between
 * calls. Unlinking a delivery note deletes the link row first and then soft-deletes the job task
 * status it pointed to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco
{
    /// <summary>
    /// Contains methods for getting/setting [Job].[JobTaskStatusDeliveryNoteID /dbo.DeliveryNotes]
    /// </summary>
    public partial class DataProvider : IEntityLinkingDataProvider
    {
        /// <summary>
        /// Joins JobTaskStatus to JobTaskStatusDeliveryNote on JobTaskStatusID and filters by
        /// JobHeaderID. FirstOrDefault&lt;Guid&gt; gives Guid.Empty when no row matches, so callers
        /// must test for Guid.Empty rather than null. The query has no ORDER BY, so if a job has
        /// several linked notes, which one is returned is not fixed.
        /// </summary>
        public Guid GetDeliveryNoteForJob(Guid jobHeaderId)
        {
            try
            {
                Sql query =
                    Sql.Builder.Append("Select [JTSCN].[DeliveryNoteID]")
                        .From("[Job].[JobTaskStatus] [JTS]")
                        .InnerJoin("[Job].[JobTaskStatusDeliveryNote] [JTSCN]")
                        .On("[JTS].[JobTaskStatusID] = [JTSCN].[JobTaskStatusID]")
                        .Where("[JTS].[JobHeaderID] = @0", jobHeaderId);
                // Only the SQL text with its @0 placeholder is logged, not the job header id bound
                // to it.
                m_Logger.Debug(x => x.Message("About to query database with the following query: [{0}]", query.SQL));
                using (var dbConnection = m_DatabaseProvider.GetDatabase())
                    return dbConnection.FirstOrDefault<Guid>(query);
            }
            catch (Exception ex)
            {
                // Logs the job header id with the exception; the bare throw below rethrows it with
                // its stack trace intact.
                m_Logger.Error(x => x.Message("An Unexpected error occured whilst trying to retrieve DeliveryNoteID by JobHeaderID: [{0}]", jobHeaderId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns the ids of shipments whose ConsolidationID matches and whose IsDeleted is false,
        /// so soft-deleted shipments are left out.
        /// </summary>
        public IList<Guid> GetShipmentIdsRelatedToConsolidation(Guid consolidationId)
        {
            m_Logger.Debug(x => x.Message("Getting all Shipment IDs related to Consolidation ID [{0}]", consolidationId));

            using (var dbConnection = m_DatabaseProvider.GetDatabase())
            {
                // The read runs inside the scope returned by Enlist, which is disposed before the
                // connection.
                using (dbConnection.Enlist())
                {
                    // The SQL holds only a WHERE clause, so PetaPoco builds the SELECT from the
                    // table and columns mapped on ShipmentIdentityPoco.
                    var shipments = dbConnection.Fetch<ShipmentIdentityPoco>(
                        "WHERE ConsolidationID = @0 AND IsDeleted = @1", consolidationId, false);

                    // A null result becomes an empty list, so callers get a list even when nothing
                    // matches.
                    return shipments == null ? new List<Guid>() :
                        shipments.Select(shipmentIdentityPoco => shipmentIdentityPoco.ShipmentId).ToList();
                }
            }
        }

        /// <summary>
        /// This and the air waybill methods that follow only forward their arguments and return
        /// value to a new AirWaybillImpl.
        /// </summary>
        public Guid GetMasterAirWaybillAssociatedToConsolidation(Guid consolidationId)
        {
            return new AirWaybillImpl(m_DatabaseProvider).GetMasterAirWaybillAssociatedToConsolidation(consolidationId);
        }

        public Guid GetMasterHouseAirWaybillAssociatedToConsolidation(Guid consolidationId)
        {
            return new AirWaybillImpl(m_DatabaseProvider).GetMasterHouseAirWaybillAssociatedToConsolidation(consolidationId);
        }

        public Guid GetMasterAirWaybillAssociatedToShipment(Guid shipmentId)
        {
            return new AirWaybillImpl(m_DatabaseProvider).GetMasterAirWaybillAssociatedToShipment(shipmentId);
        }

        public Guid GetHouseAirWaybillAssociatedToShipment(Guid shipmentId)
        {
            return new AirWaybillImpl(m_DatabaseProvider).GetHouseAirWaybillAssociatedToShipment(shipmentId);
        }

        public void LinkAirWaybillToConsolidation(Guid airWaybillId, Guid consolidationId)
        {
            new AirWaybillImpl(m_DatabaseProvider).LinkAirWaybillToConsolidation(airWaybillId, consolidationId);
        }

        public void LinkAirWaybillToShipment(Guid airWaybillId, Guid shipmentId)
        {
            new AirWaybillImpl(m_DatabaseProvider).LinkAirWaybillToShipment(airWaybillId, shipmentId);
        }

        public void UnLinkAirWaybillFromConsolidation(Guid airWaybillId)
        {
            new AirWaybillImpl(m_DatabaseProvider).UnLinkAirWaybillFromConsolidation(airWaybillId);
        }

        public void UnLinkAirWaybillFromShipment(Guid airWaybillId)
        {
            new AirWaybillImpl(m_DatabaseProvider).UnLinkAirWaybillFromShipment(airWaybillId);
        }

        public Guid? GetShipmentAssociatedWithAirWaybill(Guid airWaybillId)
        {
            return new AirWaybillImpl(m_DatabaseProvider).GetShipmentAssociatedWithAirWaybill(airWaybillId);
        }

        public Guid? GetConsolidationAssociatedWithAirWaybill(Guid airWaybillId)
        {
            return new AirWaybillImpl(m_DatabaseProvider).GetConsolidationAssociatedWithAirWaybill(airWaybillId);
        }

        /// <summary>
        /// The barcode label methods forward to a new BarcodeLabelImpl. The isMaster flag in the
        /// lookups is passed through unchanged.
        /// </summary>
        public void LinkBarcodeLabelToShipment(Guid barcodeLabelId, Guid shipmentId)
        {
            new BarcodeLabelImpl(m_DatabaseProvider).LinkBarcodeLabelToShipment(barcodeLabelId, shipmentId);
        }

        public void LinkBarcodeLabelToConsolidation(Guid barcodeLabelId, Guid consolidationId)
        {
            new BarcodeLabelImpl(m_DatabaseProvider).LinkBarcodeLabelToConsolidation(barcodeLabelId, consolidationId);
        }

        public Guid? GetBarcodeLabelLinkedToShipment(Guid shipmentId, bool isMaster)
        {
            return new BarcodeLabelImpl(m_DatabaseProvider).GetBarcodeLabelLinkedToShipment(shipmentId, isMaster);
        }

        public Guid? GetConsolidationAssociatedWithBarcodeLabel(Guid barcodeLabelId)
        {
            return new BarcodeLabelImpl(m_DatabaseProvider).GetConsolidationAssociatedWithBarcodeLabel(barcodeLabelId);
        }

        public void UnlinkBarcodeLabelFromShipment(Guid barcodeLabelId)
        {
            // The public name says BarcodeLabel, but the forwarded call is
            // UnlinkBarcodeFromShipment, and the consolidation variant below follows the same
            // pattern.
            new BarcodeLabelImpl(m_DatabaseProvider).UnlinkBarcodeFromShipment(barcodeLabelId);
        }

        public void UnlinkBarcodeLabelFromConsolidation(Guid barcodeLabelId)
        {
            new BarcodeLabelImpl(m_DatabaseProvider).UnlinkBarcodeFromConsolidation(barcodeLabelId);
        }

        public Guid? GetShipmentAssociatedWithBarcodeLabel(Guid barcodeLabelId)
        {
            return new BarcodeLabelImpl(m_DatabaseProvider).GetShipmentAssociatedWithBarcodeLabel(barcodeLabelId);
        }

        public Guid? GetBarcodeLabelLinkedToConsolidation(Guid consolidationId, bool isMaster)
        {
            return new BarcodeLabelImpl(m_DatabaseProvider).GetBarcodeLabelLinkedToConsolidation(consolidationId, isMaster);
        }

        /// <summary>
        /// Removes the link for one delivery note and marks its job task status as deleted. userId
        /// is recorded as the modifier on that status row.
        /// </summary>
        public void UnlinkDeliveryNoteFromJob(Guid deliveryNoteId, Guid userId)
        {
            m_Logger.Debug(x=>x.Message("About to delete row from [Job].[JobTaskStatusDeliveryNote] where DeliveryNoteID: [{0}]", deliveryNoteId));
            try
            {
                using (var dbConnection = m_DatabaseProvider.GetDatabase())
                {
                    using (dbConnection.Enlist())
                    {
                        // SingleOrDefault throws if more than one link row has this
                        // DeliveryNoteID. That exception is logged and rethrown by the catch
                        // below.
                        var jobTaskStatusDeliveryNote =
                            dbConnection.SingleOrDefault<JobTaskStatusDeliveryNotePoco>("WHERE DeliveryNoteID = @0", deliveryNoteId);
                        if (jobTaskStatusDeliveryNote == null)
                        {
                            m_Logger.Debug(x => x.Message("No Link found in [Job].[JobTaskStatusDeliveryNote] with DeliveryNote ID: [{0}]", deliveryNoteId));
                            // With no link row, nothing is deleted or updated and the call returns
                            // without error.
                            return;
                        }
                        
                        // The link row is deleted before the status is looked up. JobTaskStatusId
                        // is still read from the in-memory poco, so the lookup works after the row
                        // is gone.
                        dbConnection.Delete(jobTaskStatusDeliveryNote);
                        m_Logger.Debug(x => x.Message("Deleted row [Job].[JobTaskStatusDeliveryNote] with DeliveryNote ID: [{0}]", deliveryNoteId));

                        var jobTaskStatus =
                            dbConnection.FirstOrDefault<JobTaskStatusPoco>("WHERE JobTaskStatusID = @0", jobTaskStatusDeliveryNote.JobTaskStatusId);
                        if (jobTaskStatus != null)
                        {
                            m_Logger.Debug(x=>x.Message("Updating record in [Job].[JobTaskStatus] IsDeleted = true with JobHeaderStaus ID: [{0}]", jobTaskStatus.JobTaskStatusId));
                            // Soft delete: the status row stays in place with IsDeleted set,
                            // instead of being removed.
                            jobTaskStatus.IsDeleted = true;
                            // DateTime.Now is local server time, not UTC.
                            jobTaskStatus.ModifiedOn = DateTime.Now;
                            jobTaskStatus.ModifiedBy = userId;
                            // RowVersion is raised by one by hand, for example from 3 to 4, before
                            // the update is written.
                            jobTaskStatus.RowVersion++;
                            // Update writes every mapped column of the poco back to the row keyed
                            // by its primary key.
                            dbConnection.Update(jobTaskStatus);
                        }
                        else
                            m_Logger.Debug(x => x.Message("Could not find a row to update to deleted in [Job].[JobTaskStatus] with JobTaskStatusID: [{0}]", jobTaskStatusDeliveryNote.JobTaskStatusId));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, delete or update is logged with the delivery note id
                // and rethrown.
                m_Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete link from [Job].[JobTaskStatusDeliveryNote] with DeliveryNoteID: [{0}]", deliveryNoteId).Exception(ex));
                throw;
            }
        }
    }
}
