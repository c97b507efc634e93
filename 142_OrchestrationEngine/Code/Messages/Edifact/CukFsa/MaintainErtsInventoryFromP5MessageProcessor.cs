/*
 * Updates inventory records from a P5 inventory query response, keyed by shed, arrival airport and
 * master air waybill. A cache lock on that key is taken before any database work and released in a
 * finally block, so work on the same key waits behind that lock. Inside the lock it loads the
 * existing parent inventory. For a house bill with no blocking declaration it maintains the master
 * record, its totals and the house record; for a basic bill it maintains only the master record.
 * Changes are then saved, with retries on deadlock.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.Edifact.CukFsa
{
    public class MaintainErtsInventoryFromP5MessageProcessor
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Cache, key and lock token are per-call state, set by UpdateErtsInventoryFromP5Message
        /// and read by LockCache and the finally block.
        /// </summary>
        private IDataCache m_DataCache;
        private string m_DataKey;
        private ICacheLockToken m_LockToken;
        
        /// <summary>
        /// Parent inventory loaded once per call and shared by the declaration check and the
        /// master-record maintenance.
        /// </summary>
        private ErtsInventory m_ExistingParentInventory;

        public void UpdateErtsInventoryFromP5Message(InventoryQueryResponse queryResponseObject)
        {
            // First throws if no consignment is in the New section; the Old-section consignment
            // below is null when absent.
            var consignment = queryResponseObject.Consignments.First(x => x.FsaSection == FsaSection.New);
            var p5Consignment = queryResponseObject.Consignments.DefaultIfEmpty(null).FirstOrDefault(x => x.FsaSection == FsaSection.Old);

            m_DataCache = DataCacheFactory.Instance.GetDataCache("QuanebexServiceManager", TimeSpan.FromDays(14));

            // For example, shed "ABC", airport "XYZ", prefix "125" and master "12345678" give the
            // key "ABCXYZ 125-12345678"; house numbers are not part of it, so all houses of one
            // master share the lock.
            m_DataKey = string.Format("{0}{1} {2}-{3}", consignment.ShedCode, consignment.AirportOfArrival, consignment.AirWaybillPrefix, 
                    consignment.AirWaybillMaster);
            
            try
            {
                // The lock is taken before the context is created and the parent is read, so the
                // read and the later save happen under the same lock.
                LockCache();

                var context = DirectDataAccessFactory.Create();

                m_ExistingParentInventory = GetParentInventory(consignment);

                if (!string.IsNullOrEmpty(consignment.AirWaybillHouse))
                {
                    // When a declaration exists the house bill is skipped, but SaveChanges still
                    // runs below.
                    if(DetermineConsignmentCanBeProcessed(consignment))
                    {
                        Logger.Debug(x => x.Message("Handling a house bill for {0}-{1} {2}", consignment.AirWaybillPrefix, consignment.AirWaybillMaster, consignment.AirWaybillHouse));

                        // The parent id returned here is needed by both the totals update and the
                        // house record, so the master must be maintained first.
                        var parentId = MaintainMasterConsignment.MaintainMasterRecord(consignment, context, p5Consignment,
                                                                       m_ExistingParentInventory);
                        MaintainMasterConsignment.UpdateTotals(parentId, consignment, context, m_ExistingParentInventory);

                        MaintainHouseConsignment.MaintainHouseRecord(consignment, parentId, context, p5Consignment);
                    }
                }
                else
                {

                    Logger.Debug(x => x.Message("Handling a basic bill for {0}-{1}", consignment.AirWaybillPrefix, consignment.AirWaybillMaster));

                    // Basic bills have no house record and are not subject to the declaration
                    // check.
                    MaintainMasterConsignment.MaintainMasterRecord(consignment, context, p5Consignment,
                                                                       m_ExistingParentInventory);
                }

                // One save commits all master, totals and house changes together.
                SaveChanges(context);

            }
            finally
            {
                //remove any lock
                Logger.Trace(x => x.Message("Removing {0} from cache", m_DataKey));
                // Runs on success and on any exception, so the key is released whatever happened.
                m_DataCache.Unlock(m_LockToken);
                Logger.Trace(x => x.Message("Removed {0} from cache", m_DataKey));
            } 
                
        }

        private ErtsInventory GetParentInventory(ResponseConsignment consignment)
        {
            var lem = new LookupEntityIdentityManager();
            return lem.GetParentErtsInventory(consignment.ShedCode, consignment.AirportOfArrival, consignment.AirWaybillPrefix,
                consignment.AirWaybillMaster);
        }

        /// <summary>
        /// Returns false when the parent's agent inventory has a declaration attached. The
        /// persistence manager is disconnected around the check and reconnected on both paths
        /// before returning.
        /// </summary>
        private bool DetermineConsignmentCanBeProcessed(ResponseConsignment consignment)
        {
            ((FensaFen.Persistence.Entity)m_ExistingParentInventory).PersistenceManager.Disconnect();
            if(!m_ExistingParentInventory.AgentInventory.Declaration.IsBusinessObjectNull())
            {
                Logger.Warn(x => x.Message("Unable to create subordinate QUANEBEX record {0}{1} {2}-{3} on receipt of P5 as there is a Declaration associated", consignment.ShedCode, consignment.AirportOfArrival, consignment.AirWaybillPrefix, consignment.AirWaybillMaster));
     
                ((FensaFen.Persistence.Entity)m_ExistingParentInventory).PersistenceManager.Connect();
                return false;
            }
            else
            {
                ((FensaFen.Persistence.Entity)m_ExistingParentInventory).PersistenceManager.Connect();
                return true;
            }
        }

        /// <summary>
        /// Retries SaveChanges only when the exception message contains "deadlock"
        /// (case-sensitive). This allows at most four retries, five attempts in all, with 500 ms
        /// between them. Any other failure, or a fifth deadlock, is logged and rethrown.
        /// </summary>
        private void SaveChanges(DataContext context)
        {
            int saveChangesCount = 0;
            while (true)
            {

                try
                {
                    Logger.Trace(x => x.Message("Saving changes"));
                    context.SaveChanges();                    
                    return;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && saveChangesCount < 4)
                    {
                        saveChangesCount++;
                        Logger.Warn(x => x.Message("Retrying transaction after deadlock encountered. Attempt: {0}", saveChangesCount));
                        var tw = new ThreadWrapper();
                        tw.Sleep(500);
                        continue;
                    }
                    Logger.Error(x => x.Message("Exception occured while saving").Exception(ex));
                    throw;
                }
            }
        }

        /// <summary>
        /// Loops until a non-null token is obtained; a null token is turned into an
        /// InvalidOperationException so it shares the retry path with lock failures.
        /// </summary>
        private void LockCache()
        {
            int cacheLockRetryCount = 0;
            while (true)
            {
                try
                {
                    Logger.Trace(x => x.Message("Adding entry to DataCache for Consignment {0}", m_DataKey));
                    m_LockToken = m_DataCache.Lock(m_DataKey);
                    if (m_LockToken == null)
                        throw new InvalidOperationException("Failed to get lock on cache");

                    Logger.Trace(x => x.Message("Lock Token is {0}", m_LockToken.LockValue));
                    Logger.Trace(x => x.Message("Added entry to DataCache for Consignment {0}", m_DataKey));

                    break;
                }
                catch (InvalidOperationException ex)
                {
                    // The counter is checked before it is incremented, so failures with counts 0
                    // to 4 are retried with a 3-second wait, and the next failure is rethrown.
                    if (cacheLockRetryCount > 4)
                    {
                        Logger.Error(x => x.Message("Failed to get lock on cache after 5 attempts, giving up.").Exception(ex));
                        throw;
                    }
                    Logger.Warn(x => x.Message("Failed to get lock on cache after {0} attempts, retrying...", cacheLockRetryCount));
                    cacheLockRetryCount++;
                    var tw = new ThreadWrapper();
                    tw.Sleep(3000);
                }
            }
        }
    }
}
