/*
 * Stores message log entries through PetaPoco and reads them back as IMessageLogData, searching a
 * live table and then an archive table. Each public method opens its own database from the
 * injected provider and disposes it before returning. Rows are copied between the POCOs and the
 * data objects with ValueInjecter, and the key is always copied by hand because the POCO calls it
 * Id while the data object calls it MessageLogId. Every failure is logged at error level and then
 * rethrown unchanged, so callers still see the original exception. Updating an entry that exists
 * only in the archive moves it back into the live table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using CYRETIX.Common.DataAccess.PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.MessageLog.PetaPoco
{
    /// <summary>
    /// <see cref="IMessageLogDataProvider"/> implementation utilising the PetaPoco ORM
    /// to store and retrieve message log information from persistance
    /// </summary>
    public class MessageLogDataProvider : IMessageLogDataProvider
    {
        /// <summary>
        /// Source of a new database object for each call; no connection is held between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        /// <summary>
        /// In a field initializer GetCurrentMethod returns the constructor, so DeclaringType is
        /// this class and the logger is named after it.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public MessageLogDataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Inserts a new live entry and returns the same object it was given, refreshed with the
        /// row as read back from the table.
        /// </summary>
        public IMessageLogData CreateMessageLog(IMessageLogData messageLogData)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    #region Create MessageLog poco
                    // A caller may supply its own key; only an empty Guid is replaced by a
                    // GuidComb value.
                    if (messageLogData.MessageLogId == Guid.Empty)
                    {
                        messageLogData.MessageLogId = GuidComb.NewComb();
                    }
                    // The caller's object is changed here, and the stamp is local time rather than
                    // UTC.
                    messageLogData.CreatedOn = DateTime.Now;
                    m_Logger.Debug(_ => _.Message("About to map message log poco data"));
                    var messageLogPoco = new CreateMessageLogPoco();
                    // InjectFrom copies only properties with matching names and types, so the key
                    // has to be set by hand on the next line.
                    messageLogPoco.InjectFrom(messageLogData);
                    messageLogPoco.Id = messageLogData.MessageLogId;
                    m_Logger.Debug(_ => _.Message("About to create message Log data for MessageLogID: [{0}]", messageLogData.MessageLogId));
                    database.Insert(messageLogPoco);

                    // Reading the row back means the result holds what the table stored, not just
                    // what was sent. If the read returns null, the next lines throw a
                    // NullReferenceException, which the catch below logs.
                    var messageLog = database.SingleOrDefault<MessageLogPoco>(messageLogPoco.Id);
                    messageLogData.InjectFrom(messageLog);
                    messageLogData.MessageLogId = messageLog.Id;
                    return messageLogData;
                    #endregion
                }
            }
            catch (Exception exception)
            {
                // A bare throw keeps the original stack trace after logging.
                m_Logger.Error(_ => _.Message("Error while inserting message log entry", messageLogData.MessageLogId)
                                      .Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Looks up an entry by key, first in the live table and then in the archive, and throws
        /// when neither has it.
        /// </summary>
        public IMessageLogData GetMessage(Guid messageLogId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    m_Logger.Debug(_ => _.Message("About to query database for MessageLog with ID [{0}]", messageLogId));
                    // SingleOrDefault with a bare value looks the row up by its primary key.
                    var data = database.SingleOrDefault<MessageLogPoco>(messageLogId);
                    var messageLogData = new MessageLogData();
                    if (data != null)
                    {
                        messageLogData.InjectFrom(data);
                        messageLogData.MessageLogId = data.Id;
                    }
                    else
                    {
                        m_Logger.Debug(x => x.Message("Unable to find message in [System].[MessageLog] with ID: [{0}]. Querying [System].[MessageLogArchive]", messageLogId));
                        var messageLogArchiveEntry = database.SingleOrDefault<MessageLogArchivePoco>(messageLogId);
                        if (messageLogArchiveEntry == null)
                        {
                            // This is thrown inside the try, so it is also logged at error level
                            // before it reaches the caller.
                            throw new InvalidOperationException(string.Format("MessageLog with Id [{0}] does not exist", messageLogId));
                        }

                        m_Logger.Debug(x => x.Message("Message was found in [System].[MessageLogArchive]. Returning data to service"));
                        messageLogData.InjectFrom(messageLogArchiveEntry);
                        messageLogData.MessageLogId = messageLogArchiveEntry.Id;
                    }
                    return messageLogData;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while getting message log entry")
                                     .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Accepts a message id with or without the CYRETIX prefix that GetMessagesForEntity
        /// builds. It looks in the live table first, then in the archive.
        /// </summary>
        public IMessageLogData GetMessageByMessageId(string messageId)
        {
            try
            {
                // "CYRETIX" is seven characters, so "CYRETIX000000042" becomes "000000042".
                // Without the prefix, the text is parsed as given.
                var messageIdWithoutCYRETIX = messageId.StartsWith("CYRETIX") ? messageId.Substring(7) : messageId;
                // "000000042" parses to 42. Text that is not numeric throws a FormatException, a
                // value above int.MaxValue throws an OverflowException, and a null id fails at
                // StartsWith; all of these are logged and rethrown.
                var messageIdentifier = int.Parse(messageIdWithoutCYRETIX);
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("About to query database for MessageLog with MessageID [{0}]", messageIdentifier));
                    // SingleOrDefault throws if more than one row has the same MessageId, and
                    // returns null if none does.
                    var data = database.SingleOrDefault<MessageLogPoco>("Where [MessageId] = @0", messageIdentifier);
                    var messageLogData = new MessageLogData();
                    if (data != null)
                    {
                        messageLogData.InjectFrom(data);
                        messageLogData.MessageLogId = data.Id;
                    }
                    else
                    {
                        m_Logger.Debug(x => x.Message("Unable to find message in [System].[MessageLog] with MessageID: [{0}]. Querying [System].[MessageLogArchive]", messageIdentifier));
                        var messageLogArchiveEntry = database.SingleOrDefault<MessageLogArchivePoco>("Where [MessageId] = @0", messageIdentifier);
                        if (messageLogArchiveEntry == null)
                        {
                            throw new InvalidOperationException(string.Format("MessageLog with MessageId [{0}] does not exist", messageIdentifier));
                        }

                        m_Logger.Debug(x => x.Message("Message was found in [System].[MessageLogArchive]. Returning data to service"));
                        messageLogData.InjectFrom(messageLogArchiveEntry);
                        messageLogData.MessageLogId = messageLogArchiveEntry.Id;
                    }
                    return messageLogData;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while getting message log entry")
                                                 .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Finds the entry that carries the given OriginalMessageId, checking the live table before
        /// the archive.
        /// </summary>
        public IMessageLogData GetMessageByOriginalMessageId(string originalMessageId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(x => x.Message("About to query database for MessageLog with OriginalMessageID [{0}]", originalMessageId));
                    // More than one row may point to the same original, so FirstOrDefault takes
                    // the one with the highest Id in the database's Guid sort order.
                    var data = database.FirstOrDefault<MessageLogPoco>("Where [OriginalMessageID] = @0 order by Id desc", originalMessageId);
                    var messageLogData = new MessageLogData();
                    if (data != null)
                    {
                        messageLogData.InjectFrom(data);
                        messageLogData.MessageLogId = data.Id;
                    }
                    else
                    {
                        m_Logger.Debug(x => x.Message("Unable to find message in [System].[MessageLog] with OriginalMessageID: [{0}]. Querying [System].[MessageLogArchive]", originalMessageId));
                        var messageLogArchiveEntry = database.FirstOrDefault<MessageLogArchivePoco>("Where [OriginalMessageId] = @0 order by Id desc", originalMessageId);
                        if (messageLogArchiveEntry == null)
                        {
                            throw new InvalidOperationException(string.Format("MessageLog with OriginalMessageId [{0}] does not exist", originalMessageId));
                        }

                        m_Logger.Debug(x => x.Message("Message was found in [System].[MessageLogArchive]. Returning data to service"));
                        messageLogData.InjectFrom(messageLogArchiveEntry);
                        messageLogData.MessageLogId = messageLogArchiveEntry.Id;
                    }
                    return messageLogData;
                }
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("Error while getting message log entry")
                                     .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gathers every entry for an entity, plus the entries whose OriginalMessageId points back
        /// to one of them. Live and archived rows are collected separately.
        /// </summary>
        public IList<IMessageLogData> GetMessagesForEntity(Guid matchingEntityId)
        {
            try
            {
                IList<IMessageLogData> result = new List<IMessageLogData>();
                m_Logger.Debug("About to fetch messages from database");
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var messageLogData = database.Fetch<MessageLogPoco>("Where [EntityId] = @0", matchingEntityId);
                    var archivedMessageLogData = database.Fetch<MessageLogArchivePoco>("Where [EntityId] = @0", matchingEntityId);

                    // An entity with no rows gets an empty list, never null.
                    if (!messageLogData.Any() && !archivedMessageLogData.Any())
                    {
                        m_Logger.Debug(string.Format("No messages found matching ID: [{0}]", matchingEntityId));
                        return result;
                    }

                    // Builds the formatted id that other rows store as OriginalMessageId. For
                    // example, MessageId 42 becomes "CYRETIX000000042": the number is zero-padded
                    // to nine digits and the prefix added.
                    var originalMessages = messageLogData.Select(x => string.Format("CYRETIX{0}", x.MessageId.ToString().PadLeft(9, '0')));
                    // PetaPoco expands the enumerable into an IN list. Only the live table is
                    // searched here, so linked rows are matched within the same table.
                    var sentMessagesForThisEntity = database.Fetch<MessageLogPoco>("Where [OriginalMessageId] in (@0)", originalMessages);

                    var originalArchivedMessages = archivedMessageLogData.Select(x => string.Format("CYRETIX{0}", x.MessageId.ToString().PadLeft(9, '0')));
                    // The archive lookup runs only when at least one archived row was found for
                    // the entity.
                    if (originalArchivedMessages.Any())
                    {
                        var sentArchivedMessagesForThisEntity = database.Fetch<MessageLogArchivePoco>("Where [OriginalMessageId] in (@0)", originalArchivedMessages);
                        if (sentArchivedMessagesForThisEntity != null)
                        {
                            // A row that matches both the EntityId query and the OriginalMessageId
                            // query is added to the list again, so it appears twice in the result.
                            archivedMessageLogData.AddRange(sentArchivedMessagesForThisEntity);
                        }
                    }



                    if (sentMessagesForThisEntity != null)
                    {
                        messageLogData.AddRange(sentMessagesForThisEntity);
                    }

                    // The result lists live rows first, then archived ones, each in the order they
                    // were fetched.
                    foreach (var poco in messageLogData)
                    {
                        IMessageLogData data = new MessageLogData();
                        data.InjectFrom(poco);
                        data.MessageLogId = poco.Id;
                        result.Add(data);
                    }

                    foreach (var archiveEntryPoco in archivedMessageLogData)
                    {
                        IMessageLogData data = new MessageLogData();
                        data.InjectFrom(archiveEntryPoco);
                        data.MessageLogId = archiveEntryPoco.Id;
                        result.Add(data);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured whilst trying to fetch messages from the database")
                                     .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates an entry in place when it is live. When it exists only in the archive, the
        /// archived row is removed and a new live row is written. When it exists in neither table,
        /// nothing happens.
        /// </summary>
        public void UpdateMessageLog(IMessageLogData messageLogData)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    m_Logger.Debug(_ => _.Message("About to map message log poco data"));
                    // UpdateMessageLogPoco limits the read and the later update to the columns
                    // that POCO maps.
                    var poco = database.SingleOrDefault<UpdateMessageLogPoco>(messageLogData.MessageLogId);
                    if (poco != null)
                    {
                        // Every matching property from the caller overwrites the stored value, and
                        // ModifiedOn is then set to local time.
                        poco.InjectFrom(messageLogData);
                        poco.ModifiedOn = DateTime.Now;
                        m_Logger.Debug(_ => _.Message("About to update message Log data with ID: [{0}]", messageLogData.MessageLogId));
                        database.Update(poco);
                    }
                    else
                    {
                        // This branch runs only when no live row has the key.
                        var messageLog = database.SingleOrDefault<MessageLogArchivePoco>(messageLogData.MessageLogId);
                        if (messageLog == null)
                        {
                            m_Logger.Debug(x => x.Message("No message log was found to update with ID: [{0}]", messageLogData.MessageLogId));
                            // A missing entry returns quietly, without throwing, and is logged
                            // only at debug level.
                            return;
                        }

                        // The delete runs before the insert, so the archive and live tables never
                        // hold this key at the same time.
                        database.Delete(messageLog);

                        var createMessageLogPoco = new CreateMessageLogPoco();
                        // All fields of the new live row come from the caller's object, including
                        // CreatedOn, and not from the archived row that was just deleted.
                        createMessageLogPoco.InjectFrom(messageLogData);
                        createMessageLogPoco.Id = messageLogData.MessageLogId;
                        if (createMessageLogPoco.Id == Guid.Empty)
                        {
                            createMessageLogPoco.Id = GuidComb.NewComb();
                        }
                        createMessageLogPoco.ModifiedOn = DateTime.Now;
                        database.Insert(createMessageLogPoco);
                    }
                }
            }
            catch (Exception exception)
            {
                m_Logger.Error(_ => _.Message("Error while updating message log entry", messageLogData.MessageLogId)
                                      .Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Private data object returned by the lookups. Its property names match the POCO columns,
        /// so InjectFrom can fill it, except for MessageLogId, which is copied from Id by hand.
        /// </summary>
        class MessageLogData : IMessageLogData
        {
            public Guid MessageLogId { get; set; }
            public int MessageId { get; set; }
            public string OriginalMessageId { get; set; }
            public string Direction { get; set; }
            public string Gateway { get; set; }
            public string ProcessUri { get; set; }
            public string MessageType { get; set; }
            public string Recipient { get; set; }
            public string Sender { get; set; }
            public string Message { get; set; }
            public string CharacterSet { get; set; }
            public Guid? UserId { get; set; }
            public Guid? EntityId { get; set; }
            public string EntityType { get; set; }
            public Guid? WorkflowInstanceId { get; set; }
            public string State { get; set; }
            public DateTime CreatedOn { get; set; }
            public DateTime ModifiedOn { get; set; }
            public DateTime? SentOn { get; set; }
        }
    }
}
