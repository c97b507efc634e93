/*
 * Loads Quanebex warehouse locations, release notes and inter-shed removals from the persistence
 * layer and maps them into domain entities made by m_DomainEntitiesProvider, copying properties
 * with ValueInjecter. Each public getter gets a PersistenceManager, looks up the business object
 * by Guid primary key through a private query helper, and maps the match. Warehouse location and
 * inter-shed removal lookups return null when nothing matches. Inventory lookups skip soft-deleted
 * rows and always go to the data source. The soft-delete helper only changes the in-memory entity,
 * so saving is left to the caller.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Omu.ValueInjecter;
using DateTime = System.DateTime;
using System.Threading;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    public partial class QuanebexDataProvider : IQuanebexDataProviderDevForce
    {
        /// <summary>
        /// Returns null when no row has the key. Any other exception is logged and rethrown
        /// unchanged.
        /// </summary>
        public IQuanebexWarehouseLocation GetWarehouseLocation(Guid warehouseLocationPrimaryKey)
        {
            try
            {
                var manager = GetPersistenceManager();
                Logger.Debug(x => x.Message("Fetches the warehouse location for the primary key {0}", warehouseLocationPrimaryKey));
                var warehouseLocation = GetWarehouseLocationById(manager, warehouseLocationPrimaryKey);
                if (IsBusinessObjectNull(warehouseLocation))
                {
                    Logger.Debug(x => x.Message("QuanebexWarehouseLocation record with ID [{0}] does not exist", warehouseLocationPrimaryKey));
                    return null;
                }
                Logger.Debug("Map the warehouse location business object to domain object");

                var result = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexWarehouseLocation>();
                result.InjectFrom(warehouseLocation);
                result.Id = warehouseLocation.QuanebexWarehouseLocationID; //since this entity is SessionEntity, the uniqueidentifier interject would not work self.id is set in constructor to Session.NewId() id is getting overwritten to Guid.Empty
                // The business object's property is BadgeID and the domain one is BadgeId, so the
                // name-matching InjectFrom above does not copy it.
                result.BadgeId = warehouseLocation.BadgeID;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Reloads the inventory by its Id, excluding soft-deleted rows, then resolves each linked
        /// note through GetReleaseNote, one lookup per note. A record with no notes yields an empty
        /// list, not null.
        /// </summary>
        public IEnumerable<IQuanebexReleaseNote> GetReleaseNotes(IQuanebexInventory inventoryRecord)
        {
            try
            {
                Logger.Debug("Getting the release notes");
                var manager = GetPersistenceManager();
                var inventoryRecord1 = GetQuanebexInventoryRecordById(manager, inventoryRecord.Id);
                var noteEntities = new List<IQuanebexReleaseNote>();
                // Notes are added in the order of the loaded QuanebexReleaseNotes collection.
                foreach (var note in inventoryRecord1.QuanebexReleaseNotes)
                {
                    noteEntities.Add(GetReleaseNote(note.QuanebexReleaseNoteID));
                }
                return noteEntities;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Has no try/catch, so query errors reach the caller without being logged here.
        /// </summary>
        public IQuanebexInterShedRemoval GetInterShedRemoval(Guid interShedRemovalPrimaryKey)
        {
            var query = new RdbQuery(typeof(InterShedRemoval), InterShedRemovalDataRow.IdEntityColumn, EntityQueryOp.EQ, interShedRemovalPrimaryKey);
            var data = GetPersistenceManager().GetEntities<InterShedRemoval>(query);
            // Only an exact single match is mapped. Zero rows, or more than one row for the same
            // key, both return null.
            if (data.Count==1)
            {
                var businessObject = data[0];
                IQuanebexInterShedRemoval result = m_DomainEntitiesProvider.CreateSequoiaEntity<IQuanebexInterShedRemoval>();
                result.InjectFrom(businessObject);
                return result;
            }
            return null;
        }

        #region Helpers

        /// <summary>
        /// Makes up to ten attempts in total: the first try plus nine retries. Example: failures 1
        /// through 9 raise count to 1..9, each followed by a 500 ms sleep. The tenth failure finds
        /// count at 9 and rethrows, after about 4.5 seconds of sleeping.
        /// </summary>
        private QuanebexInventory GetQuanebexInventoryRecordById(PersistenceManager manager, Guid primaryKeyValue)
        {
            var count = 0;
            while (true)
            {
                try
                {
                    var query = new RdbQuery(typeof(QuanebexInventory), QuanebexInventoryDataRow.QuanebexInventoryIDEntityColumn, EntityQueryOp.EQ, primaryKeyValue);
                    query.AddClause(QuanebexInventoryDataRow.IsRecordDeletedEntityColumn, EntityQueryOp.EQ, false);
                    // DataSourceOnly sends the query to the database rather than answering from
                    // entities already cached in the manager.
                    return manager.GetEntity<QuanebexInventory>(query, QueryStrategy.DataSourceOnly);
                }
                catch (Exception ex)
                {
                    if (count < 9)
                    {
                        //if we get a crash in the middle of the query execution (SQL timeout, connection loss, etc.)
                        //we will retry the process a few more times, waiting .5 seconds between tries
                        count++;
                        Logger.Warn(x => x.Message("Retrying after exception. Attempt #[{0}]",count).Exception(ex));
                        Thread.Sleep(500);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Exceeded maximum retry attempts, throwing exception.").Exception(ex));
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same filter and strategy as the Quanebex inventory lookup, but a failure is not retried.
        /// </summary>
        private ErtsInventory GetErtsInventoryRecordById(PersistenceManager manager, Guid primaryKeyValue)
        {
            var query = new RdbQuery(typeof(ErtsInventory), ErtsInventoryDataRow.ErtsInventoryIDEntityColumn, EntityQueryOp.EQ, primaryKeyValue);
            query.AddClause(ErtsInventoryDataRow.IsRecordDeletedEntityColumn, EntityQueryOp.EQ, false);
            return manager.GetEntity<ErtsInventory>(query, QueryStrategy.DataSourceOnly);
        }

        /// <summary>
        /// This table's soft-delete flag is IsDeleted. The query uses the manager's default
        /// strategy, so cached entities may answer it.
        /// </summary>
        private QuanebexInventoryReceipt GetQuanebexInventoryReceiptById(PersistenceManager manager, Guid primaryKeyValue)
        {
            var query = new RdbQuery(typeof(QuanebexInventoryReceipt), QuanebexInventoryReceiptDataRow.QuanebexInventoryReceiptIDEntityColumn, EntityQueryOp.EQ, primaryKeyValue);
            query.AddClause(QuanebexInventoryReceiptDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);
            return manager.GetEntity<QuanebexInventoryReceipt>(query);
        }

        /// <summary>
        /// Applies no deleted-flag filter, so soft-deleted notes are still returned.
        /// </summary>
        private QuanebexReleaseNote GetQuanebexReleaseNoteById(PersistenceManager manager, Guid primaryKeyValue)
        {
            var query = new RdbQuery(typeof(QuanebexReleaseNote), QuanebexReleaseNoteDataRow.QuanebexReleaseNoteIDEntityColumn, EntityQueryOp.EQ, primaryKeyValue);
            return manager.GetEntity<QuanebexReleaseNote>(query);
        }

        /// <summary>
        /// Also applies no deleted-flag filter.
        /// </summary>
        private QuanebexWarehouseLocation GetWarehouseLocationById(PersistenceManager manager, Guid primaryKeyValue)
        {
            var query = new RdbQuery(typeof(QuanebexWarehouseLocation), QuanebexWarehouseLocationDataRow.QuanebexWarehouseLocationIDEntityColumn, EntityQueryOp.EQ, primaryKeyValue);
            return manager.GetEntity<QuanebexWarehouseLocation>(query);
        }

        private void SoftDeleteQuanebexInventoryRecord(QuanebexInventory quanebexInventoryRecord)
        {
            // Logs the waybill fields before they are overwritten below, so it must stay ahead of
            // those assignments.
            Logger.Debug(x => x.Message("Soft deleting QUANEBEX record ID [{0}] [{1}-{2} {3} {4}]", quanebexInventoryRecord.QuanebexInventoryID, quanebexInventoryRecord.AirWaybillPrefix, quanebexInventoryRecord.AirWaybillMaster, quanebexInventoryRecord.AirWaybillHouse ?? string.Empty, quanebexInventoryRecord.AirWaybillSplitReference??string.Empty));

            //***temporarily marking" the air waybill number as non-usable, so the unique index on airwaybill number still works
            quanebexInventoryRecord.AirWaybillPrefix = GenerateNonUsableReference(3);
            // Prefix and master are always replaced, so a deleted record no longer holds the
            // waybill number a live record may need.
            quanebexInventoryRecord.AirWaybillMaster = GenerateNonUsableReference(8);
            // House and split reference are replaced only when they hold a value. Null or empty
            // values stay as they are.
            if (!string.IsNullOrEmpty(quanebexInventoryRecord.AirWaybillHouse))
            {
                quanebexInventoryRecord.AirWaybillHouse = GenerateNonUsableReference(8);
            }
            if (!string.IsNullOrEmpty(quanebexInventoryRecord.AirWaybillSplitReference)){
                quanebexInventoryRecord.AirWaybillSplitReference = GenerateNonUsableReference(2);
            }

            //***remove soft FK references
            quanebexInventoryRecord.ParentQuanebexInventoryID = null;

            //***then soft delete the record
            quanebexInventoryRecord.IsRecordDeleted = true;
            // Uses local time through the DateTime alias, not UTC. None of these changes are saved
            // here, so the caller must persist them.
            quanebexInventoryRecord.ModifiedOn = DateTime.Now;
        }
        #endregion
    }
}
