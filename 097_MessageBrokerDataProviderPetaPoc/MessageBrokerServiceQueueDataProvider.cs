/*
 * Stores and reads queued broker messages in two database tables: a per-group queue of cargo
 * messages and a separate queue keyed by a natural key. Every method obtains a fresh database from
 * the injected provider, enlists it, does one read or write and disposes both when its using
 * blocks end, so calls share only the provider and the logger. On the group path, Insert adds a
 * row, GetNext and PeekAll read the earliest rows by QueuedOn, SetCargoMessageProcessed sets the
 * forwarded flag and DeleteOldest removes the earliest row. On the natural-key path,
 * InsertFsnRecord, GetFsnRecords and DeleteFsnRecord do the same insert, read and delete steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.MessageBroker.DataProvider.PetaPoco.Models;
using CYRETIX.Sequoia.MessageBroker.MessagingQueue;

using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.MessageBroker.DataProvider.PetaPoco
{
    public class MessageBrokerServiceQueueDataProvider : IMessageBrokerServiceQueueDataProvider
    {
        #region Variables

        readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// The logger is keyed by the type declaring the running initializer, which here is this
        /// class.
        /// </summary>
        readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
        #region Constructor

        public MessageBrokerServiceQueueDataProvider(IDatabaseProvider databaseProvider)
        {
            // Not checked for null; a null provider only fails when a method first calls
            // GetDatabase.
            m_DatabaseProvider = databaseProvider;
        }

        #endregion
        #region Functions

        public void Insert(IMessageBrokerServiceQueueDataProviderData data)
        {
            try
            {
                using (var context = m_DatabaseProvider.GetDatabase())
                using (context.Enlist())
                {
                    var poco = new MessageBrokerQueuePoco();

                    // InjectFrom copies the properties whose names and types match from data onto
                    // the poco.
                    poco.InjectFrom(data);

                    // The id is set after the injection, so the stored key always comes from
                    // NewComb and never from the caller.
                    poco.MessageBrokerQueueId = GuidComb.NewComb();

                    m_Logger.Debug(t => t.Message("Inserting message into MessageBrokerQueue with Group ID:[{0}]", data.GroupIdentifier));

                    context.Insert(poco);
                }
            }
            catch(Exception ex)
            {
                m_Logger.Debug(t => t.Message("An error occured whilst Trying to insert message into MessageBrokerQueue with Group ID:[{0}]", data.GroupIdentifier).Exception(ex));
                // The failure is logged at debug level and rethrown unchanged, so callers still
                // get the original exception and stack.
                throw;
            }
        }

        public IMessageBrokerServiceQueueDataProviderData GetNext(string groupIdentifier)
        {
            try
            {
                using (var context = m_DatabaseProvider.GetDatabase())
                using (context.Enlist())
                {
                    m_Logger.Debug(t => t.Message("About to get next message from MessageBrokerQueue for Group ID:[{0}]", groupIdentifier));

                    // Returns at most one row: the one with the earliest QueuedOn in the group.
                    // Forwarded rows are not filtered out, so a message already flagged by
                    // SetCargoMessageProcessed keeps being returned until DeleteOldest removes it.
                    var result = context.SingleOrDefault<MessageBrokerQueuePoco>("SELECT TOP 1 [MessageBrokerQueueID],[GroupIdentifier],[CargoMessage],[QueuedOn],[ForwardedForProcessing]"
                                                                + "FROM [System].[MessageBrokerQueue] where groupIdentifier = @0 order by QueuedOn asc", groupIdentifier);

                    if(result == null)
                    {
                        return null;
                    }

                    m_Logger.Debug(t => t.Message("Retrieved message from MessageBrokerQueue for Group ID:[{0}]", groupIdentifier));

                    // Only the four data columns are copied into a new data object; the row's id
                    // is not carried back to the caller.
                    return new MessageBrokerServiceQueueDataProviderData
                    {
                        GroupIdentifier = result.GroupIdentifier,
                        CargoMessage = result.CargoMessage,
                        QueuedOn = result.QueuedOn,
                        ForwardedForProcessing = result.ForwardedForProcessing
                    };
                }
            }
            catch(Exception ex)
            {
                m_Logger.Debug(t => t.Message("An error occured whilst trying to get next message from MessageBrokerQueue for Group ID:[{0}]", groupIdentifier).Exception(ex));

                // Any error is swallowed and reported as null, the same value returned for an
                // empty group, so callers cannot tell the two apart.
                return null;
            }
        }

        public void DeleteOldest(string groupIdentifier)
        {
            // This method has no try/catch, so database failures propagate to the caller.
            m_Logger.Debug(t => t.Message("Deleting oldest MessageBroker record with groupIdentifier [{0}] and message has been Forwarded for processing", groupIdentifier));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                // Loads every row of the group and picks the earliest in memory. OrderBy is
                // stable, so among rows with equal QueuedOn the first one fetched is deleted.
                var records = context.Fetch<MessageBrokerQueuePoco>("WHERE [GroupIdentifier] = @0", groupIdentifier);

                if(records == null || !records.Any())
                {
                    m_Logger.Debug(t => t.Message("MessageBrokerQueue records for groupidentifier [{0}] does not exist", groupIdentifier));

                    return;
                }

                var toDelete = records.OrderBy(x => x.QueuedOn).First();

                context.Delete(toDelete);
            }
        }

        public IDictionary<string, Tuple<string, DateTime, bool>> PeekAll()
        {
            m_Logger.Debug(t => t.Message("Attempting to Get oldest cargo message for every groupidentifier"));

            // The result is returned empty, never null, when the view has no rows.
            IDictionary<string, Tuple<string, DateTime, bool>> results = new Dictionary<string, Tuple<string, DateTime, bool>>();

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                // Each GroupIdentifier may appear only once in these rows, because Dictionary.Add
                // throws ArgumentException on a repeated key, for example two rows for the same
                // group.
                var records = context.Fetch<MessageBrokerQueuePoco>("SELECT [MessageBrokerQueueID],[GroupIdentifier],[CargoMessage],[QueuedOn] FROM [System].[OldestMessageBrokerQueueView]");

                if(records == null || !records.Any())
                {
                    m_Logger.Debug(t => t.Message("No MessageBrokerQueue records exist"));

                    return results;
                }

                foreach(var record in records)
                {
                    // Tuple items are, in order, the cargo message, its QueuedOn and its forwarded
                    // flag.
                    results.Add(record.GroupIdentifier, new Tuple<string, DateTime, bool>(record.CargoMessage, record.QueuedOn, record.ForwardedForProcessing));
                }
            }

            return results;
        }

        public void SetCargoMessageProcessed(IMessageBrokerServiceQueueDataProviderData recordToUpdate)
        {
            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                m_Logger.Debug(t => t.Message("Updating record with GroupIdentifier [{0}], CargoMessage [{1}] to indicate it has been forwarded for processing", recordToUpdate.GroupIdentifier, recordToUpdate.CargoMessage));

                // Matches only on GroupIdentifier and an unforwarded flag. The CargoMessage of
                // recordToUpdate appears only in the log line above. If no row matches, the method
                // returns without writing.
                var result = context.SingleOrDefault<MessageBrokerQueuePoco>("SELECT TOP 1 [MessageBrokerQueueID],[GroupIdentifier],[CargoMessage],[QueuedOn],[ForwardedForProcessing]"
                                                                + "FROM [System].[MessageBrokerQueue] where [GroupIdentifier] = @0 AND [ForwardedForProcessing] = @1", recordToUpdate.GroupIdentifier, false);

                if(result == null)
                {
                    m_Logger.Debug(t => t.Message("No matching record found"));

                    return;
                }

                // Only the flag is changed before the fetched row is written back, so calling
                // again for the same group moves to another unforwarded row, if one exists.
                result.ForwardedForProcessing = true;

                context.Update(result);
            }
        }

        public void InsertFsnRecord(IFsnMessageBrokerServiceQueueDataProviderData data)
        {
            try
            {
                using (var context = m_DatabaseProvider.GetDatabase())
                using (context.Enlist())
                {
                    var poco = new FsnMessageBrokerQueuePoco();

                    poco.InjectFrom(data);

                    // As in Insert, the key is generated after the injection and replaces any id
                    // copied from data.
                    poco.FsnMessageBrokerQueueId = GuidComb.NewComb();

                    m_Logger.Debug(t => t.Message("Inserting message into MessageBrokerQueue with Natural Key ID:[{0}]", data.NaturalKey));

                    context.Insert(poco);
                }
            }
            catch (Exception ex)
            {
                m_Logger.Debug(t => t.Message("An error occured whilst Trying to insert message into MessageBrokerQueue with NaturalKey:[{0}]", data.NaturalKey).Exception(ex));
                // Logged and rethrown, matching Insert, so insert failures always reach the
                // caller.
                throw;
            }
        }

        public IList<IFsnMessageBrokerServiceQueueDataProviderData> GetFsnRecords()
        {
            var results = new List<IFsnMessageBrokerServiceQueueDataProviderData>();

            try
            {
                using (var context = m_DatabaseProvider.GetDatabase())
                using (context.Enlist())
                {
                    m_Logger.Debug(t => t.Message("About to get records from FsnMessageBrokerQueue"));

                    // The query has no ORDER BY, so the list comes back in whatever order the
                    // database returns.
                    var words = context.Fetch<FsnMessageBrokerQueuePoco>("SELECT [FsnMessageBrokerQueueID],[NaturalKey],[RawMessage],[QueuedOn] FROM [System].[FsnMessageBrokerQueue]");

                    foreach (var poco in words)
                    {
                        var result = new FsnMessageBrokerServiceQueueDataProviderData {
                            NaturalKey = poco.NaturalKey,
                            RawMessage = poco.RawMessage,
                            QueuedOn = poco.QueuedOn
                        };

                        results.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                m_Logger.Debug(t => t.Message("An error occured whilst trying to get messages from FsnMessageBrokerQueue").Exception(ex));
                // On any failure null is returned instead of the partly filled list. An empty
                // table yields an empty list, so null means an error.
                return null;
            }

            return results;
        }

        public void DeleteFsnRecord(string naturalKey)
        {
            m_Logger.Debug(t => t.Message("Deleting  MessageBroker record with naturalKey [{0}] ", naturalKey));

            using (var context = m_DatabaseProvider.GetDatabase())
            using (context.Enlist())
            {
                // Failures here are not caught and reach the caller.
                var records = context.Fetch<FsnMessageBrokerQueuePoco>("WHERE [NaturalKey] = @0", naturalKey);

                if (records == null || !records.Any())
                {
                    m_Logger.Debug(t => t.Message("FsnMessageBrokerQueue records for naturalKey [{0}] does not exist", naturalKey));

                    return;
                }

                // When several rows share the natural key, each call deletes only the one with the
                // earliest QueuedOn. For example, three rows need three calls.
                var toDelete = records.OrderBy(x => x.QueuedOn).First();

                context.Delete(toDelete);
            }
        }

        #endregion
    }
}
