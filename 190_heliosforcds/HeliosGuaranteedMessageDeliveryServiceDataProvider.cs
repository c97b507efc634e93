/*
 * Stores and reads two kinds of rows through PetaPoco databases that the injected provider
 * supplies: message broker queue entries matched on Key and ProcessUri, and CDS offline import
 * correlation entries matched on declaration id. Every call gets its own database from the
 * provider and disposes it before it returns. The three queue methods (upsert, fetch all, delete)
 * take the same per-instance lock, so on one instance they run one at a time. The upsert and
 * delete do their work inside the disposable that database.Enlist() returns. The upsert replaces a
 * matching row with a new row rather than updating it. The two correlation methods take no lock:
 * one reads a row by declaration id, and the other inserts or updates it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Mpe.Helios.DataProvider.PetaPoco.Models;
using PetaPoco;

namespace CYRETIX.Sequoia.Mpe.Helios.DataProvider.PetaPoco
{
    /// <summary>
    /// Guaranteed Message Delivery Service Data Provider
    /// </summary>
    public class HeliosGuaranteedMessageDeliveryServiceDataProvider : IHeliosGuaranteedMessageDeliveryServiceDataProvider
    {
        /// <summary>
        /// initializes a new instance of <see cref="HeliosGuaranteedMessageDeliveryServiceDataProvider"/> object.
        /// </summary>
        /// <param name="databaseProvider"></param>
        public HeliosGuaranteedMessageDeliveryServiceDataProvider(IDatabaseProvider databaseProvider)
        {
            // The provider is kept rather than a database, because each method asks it for a new
            // database and disposes that database when it is done.
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        ///     Upserts the message broker queue data.
        /// </summary>
        /// <param name="messageBrokerQueueData">The message broker queue data.</param>
        public bool UpsertMessageBrokerQueueData(IHeliosMessageBrokerQueueData messageBrokerQueueData)
        {
            // Holding the lock across the find, delete and insert stops two upserts on this
            // instance from interleaving. The lock is an instance field, so it only orders callers
            // that share this object.
            lock (m_ProcessingLock)
            {
                Logger.Debug(x => x.Message("Locked process to process message broker queue data for LRN matching: [{0}]", messageBrokerQueueData.Key));
                try
                {
                    using (var database = m_DatabaseProvider.GetDatabase())
                    {
                        using (database.Enlist())
                        {
                            // Both Key and ProcessUri must match, so the same key under two
                            // process URIs gives two separate rows.
                            var queryDefinition = global::PetaPoco.Sql.Builder.Select("*").From(
                                                                                         "[System].[HeliosMessageBrokerQueue] [HMBQ]").Where("[HMBQ].[Key] = @0 AND [HMBQ].[ProcessUri] = @1", messageBrokerQueueData.Key, messageBrokerQueueData.ProcessUri);
                            Logger.Debug(x => x.Message("Invoking database to fetch data from HeliosMessageBrokerQueue for key matching: [{0}]", messageBrokerQueueData.Key));
                            // FirstOrDefault gives null when nothing matches. When rows do match,
                            // only the first one returned is deleted below.
                            var fetchedData = database.FirstOrDefault<HeliosMessageBrokerQueuePoco>(queryDefinition);
                            if (fetchedData != null)
                            {
                                Logger.Debug(x => x.Message("Existing HeliosMessageBrokerQueue found for key matching: [{0}]. Deleting record prior to re inserting", messageBrokerQueueData.Key));
                                // The existing row is deleted by its id, and a new row is then
                                // inserted, instead of updating it in place. For example, a row
                                // with id A and AttemptNumber 2, upserted with AttemptNumber 3,
                                // ends up as a row with a new id B and AttemptNumber 3.
                                database.Delete<HeliosMessageBrokerQueuePoco>(@"WHERE HeliosMessageBrokerQueueID = @0", fetchedData.HeliosMessageBrokerQueueId);
                                Logger.Debug(x=>x.Message("Record successfully deleted"));
                            }

                            Logger.Debug(x => x.Message("About to insert new record into HeliosMessageBrokerQueue for key matching: [{0}]", messageBrokerQueueData.Key));
                            // Every field is copied from the input except the id. Any
                            // HeliosMessageBrokerQueueId on the input is ignored, and
                            // GuidComb.NewComb() makes a new one for each insert.
                            var poco = new HeliosMessageBrokerQueuePoco()
                                {
                                    Key = messageBrokerQueueData.Key,
                                    LastProcessedDateTime = messageBrokerQueueData.LastProcessedDateTime,
                                    ProcessUri = messageBrokerQueueData.ProcessUri,
                                    CreatedOn = messageBrokerQueueData.CreatedOn,
                                    AttemptNumber = messageBrokerQueueData.AttemptNumber,
                                    HeliosMessageBrokerQueueId = GuidComb.NewComb()
                                };
                            database.Insert(poco);
                            Logger.Debug(x=>x.Message("Record successfully inserted"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the query, the delete or the insert ends up here. It is
                    // logged and turned into a false result, so callers must check the return
                    // value rather than expect an exception.
                    Logger.Debug(x=>x.Message("An error occurred whilst Trying to insert record into HeliosMessageBrokerQueue for key:[{0}]", messageBrokerQueueData).Exception(ex));
                    return false;
                }

                Logger.Debug(x => x.Message("Releasing lock on process to process message broker queue data for key matching: [{0}]", messageBrokerQueueData.Key));
                // True is returned only when the insert finished without throwing.
                return true;
            }
        }

        /// <summary>
        /// Gets the records to reprocess.
        /// </summary>
        /// <returns></returns>
        public IList<IHeliosMessageBrokerQueueData> GetRecordsToReprocess()
        {
            // The same lock as the upsert and delete is taken, so a read on this instance never
            // sees a half-done replace from those methods. This method has no try block, so
            // database errors reach the caller.
            lock (m_ProcessingLock)
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // There is no WHERE clause, so every row comes back whatever its AttemptNumber
                    // or LastProcessedDateTime. Any filtering is left to the caller.
                    var query = global::PetaPoco.Sql.Builder.Select("*").From("[System].[HeliosMessageBrokerQueue]");
                    Logger.Debug(x => x.Message("Fetching all essage broker queue data"));
                    var fetchedCollection = database.Fetch<HeliosMessageBrokerQueuePoco>(query);
                    // An empty table gives an empty list, not null.
                    var expectedCollection = new List<IHeliosMessageBrokerQueueData>();
                    foreach (var record in fetchedCollection)
                    {
                        // Unlike the upsert, this mapping keeps the stored
                        // HeliosMessageBrokerQueueId. That lets callers see the row's current id.
                        IHeliosMessageBrokerQueueData cyretixMessageBrokerQueueData = new HeliosMessageBrokerQueueData()
                            {
                                Key = record.Key,
                                LastProcessedDateTime = record.LastProcessedDateTime,
                                AttemptNumber = record.AttemptNumber,
                                CreatedOn = record.CreatedOn,
                                HeliosMessageBrokerQueueId = record.HeliosMessageBrokerQueueId,
                                ProcessUri = record.ProcessUri
                            };
                        expectedCollection.Add(cyretixMessageBrokerQueueData);
                    }

                    return expectedCollection;
                }
            }
        }

        /// <summary>
        /// Deletes the index record from message broker queue.
        /// </summary>
        /// <param name="processUri"></param>
        /// <param name="key"></param>
        public void DeleteRecordFromMessageBrokerQueue(string processUri, string key)
        {
            // This method returns nothing, and the catch below swallows every failure after
            // logging it. A caller cannot tell a failed delete from a successful one or from
            // finding no row.
            lock (m_ProcessingLock)
            {
                try
                {
                    using (var database = m_DatabaseProvider.GetDatabase())
                    {
                        using (database.Enlist())
                        {
                            var queryaDefinition = global::PetaPoco.Sql.Builder.Select("*").From(
                                                                                          "[System].[HeliosMessageBrokerQueue] [HMBQ]").Where("[HMBQ].[Key] = @0 AND [HMBQ].[ProcessUri] = @1", key, processUri);

                            Logger.Debug(x => x.Message("Invoking database to fetch data from HeliosMessageBrokerQueue for key matching: [{0}]", key));
                            // SingleOrDefault throws when more than one row matches. That
                            // exception is caught below and logged, and in that case nothing is
                            // deleted.
                            var fetchedData = database.SingleOrDefault<HeliosMessageBrokerQueuePoco>(queryaDefinition);
                            if (fetchedData != null)
                            {
                                Logger.Debug(x => x.Message("Record found in HeliosMessageBrokerQueue for LRN matching: [{0}]. Deleting record", key));
                                // The delete targets the fetched row's id, not the Key and
                                // ProcessUri pair, so only that one row is removed.
                                database.Delete<HeliosMessageBrokerQueuePoco>(@"WHERE HeliosMessageBrokerQueueID = @0", fetchedData.HeliosMessageBrokerQueueId);
                                Logger.Debug(x => x.Message("Record successfully deleted"));
                            }
                            else
                            {
                                // A missing row is not treated as an error. It is only logged, so
                                // deleting the same entry twice does no harm.
                                Logger.Debug(x => x.Message("No Matching Record found in HeliosMessageBrokerQueue for LRN matching: [{0}].", key));
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    Logger.Debug(x=>x.Message("An error occurred whilst Trying to delete record from HeliosMessageBrokerQueue for LRN:[{0}]", key).Exception(ex));

                }
            }
        }

        /// <summary>
        /// Return CDS Offline Import Declaration Correlation Data
        /// </summary>
        /// <param name="cdsOfflineImportDeclarationId"></param>
        public ICdsOfflineImportDeclarationCorrelationData GetCdsOfflineImportDeclarationCorrelationData(Guid cdsOfflineImportDeclarationId)
        {
            // Unlike the queue methods, this runs without the lock and without a catch, so
            // database exceptions reach the caller.
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The PetaPoco WHERE fragment is expanded to a full SELECT for the poco's table.
                // The first matching row is used.
                var correlation = database.FirstOrDefault<CdsOfflineImportHeliosCorrelationPoco>("Where CdsOfflineImportDeclarationID = @0", cdsOfflineImportDeclarationId);
                if (correlation == null)
                {
                    Logger.Debug(x => x.Message("No matching record found in CDS offline import helios correlation with CdsOfflineImportDeclarationID: [{0}]", cdsOfflineImportDeclarationId));
                    // When no correlation row exists for the id, the caller gets null rather than
                    // an empty data object.
                    return null;
                }

                Logger.Debug(x => x.Message("Returning result from CdsOfflineImportDeclarationCorrelation with CdsOfflineImportDeclarationID: [{0}]", cdsOfflineImportDeclarationId));
                // All four stored fields are copied, including the row's own correlation id, so
                // the caller gets the row's current values.
                return new CdsOfflineImportDeclarationCorrelationData()
                    {
                        CdsOfflineImportHeliosCorrelationId = correlation.CdsOfflineImportHeliosCorrelationId,
                        CdsOfflineImportDeclarationId = correlation.CdsOfflineImportDeclarationId,
                        LastAttemptDateTime = correlation.LastAttemptDateTime,
                        CorrelatedRowVersion = correlation.CorrelatedRowVersion
                    };
            }
        }

        /// <summary>
        /// Updates CDS Offline Import Declaration Correlation Data
        /// </summary>
        /// <param name="correlationData"></param>
        public void UpsertCdsOfflineImportDeclarationCorrelationData(ICdsOfflineImportDeclarationCorrelationData correlationData)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // This lookup decides the path. When no row matches, a new row is inserted; when
                // one does, only its changeable fields are updated.
                var cyretixCorrelationData = database.FirstOrDefault<CdsOfflineImportHeliosCorrelationPoco>("Where CdsOfflineImportDeclarationID = @0", correlationData.CdsOfflineImportDeclarationId);
                if (cyretixCorrelationData == null)
                {
                    Logger.Debug(x => x.Message("No matching record found in CDS offline import helios correlation with CdsOfflineImportDeclarationID: [{0}]. Invoking database to insert new entry", correlationData.CdsOfflineImportDeclarationId));
                    // A new correlation id is made here, and any
                    // CdsOfflineImportHeliosCorrelationId on the input is ignored.
                    var poco = new CdsOfflineImportHeliosCorrelationPoco()
                    {
                        CdsOfflineImportHeliosCorrelationId = GuidComb.NewComb(),
                        LastAttemptDateTime = correlationData.LastAttemptDateTime,
                        CorrelatedRowVersion = correlationData.CorrelatedRowVersion,
                        CdsOfflineImportDeclarationId = correlationData.CdsOfflineImportDeclarationId
                    };
                    database.Insert(poco);
                    // The early return keeps the update below from running on the insert path.
                    return;
                }

                Logger.Debug(x => x.Message("Existing matching record found in CDS offline import helios correlation with CdsOfflineImportDeclarationID: [{0}]. Invoking database to update existing entry", correlationData.CdsOfflineImportDeclarationId));
                // Only LastAttemptDateTime and CorrelatedRowVersion are overwritten. The row's id
                // and declaration id stay as they were.
                cyretixCorrelationData.LastAttemptDateTime = correlationData.LastAttemptDateTime;
                cyretixCorrelationData.CorrelatedRowVersion = correlationData.CorrelatedRowVersion;
                database.Update(cyretixCorrelationData);
            }
        }

        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// The logger is static and shared by all instances. Its category is this class, found
        /// through reflection on the current method's declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This lock guards only the three queue methods. The correlation methods do not take it.
        /// </summary>
        private readonly object m_ProcessingLock = new object();
    }
}
