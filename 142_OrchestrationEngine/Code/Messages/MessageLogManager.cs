/*
 * Reads and updates message log records and creates the log entry for outgoing messages. Each read
 * opens its own persistence manager. State updates go through a direct data access context and are
 * retried when the error text mentions a deadlock. CreateOutboundMessageLog saves the new log
 * first so its number can be used to build the identifier stamped on the EDI message, so it has to
 * run before anything reads that message's MessageId.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.DirectDataAccess;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages
{
    public class MessageLogManager
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public MessageLog GetMessageLogFromMessageLogId(Guid messageLogId)
        {
            // An empty Guid is rejected before any persistence manager is created.
            Check.ArgumentNotEmptyGuid(messageLogId, "messageLogId");
            
            var factory = new PersistenceManagerFactory();
            var persistenceManager = factory.CreatePersistenceManager();
            
            return persistenceManager.GetEntity<MessageLog>(new PrimaryKey(typeof(MessageLog), messageLogId));
        }

        public MessageLog GetOrginalMessageLogFromIdentifier(string identifier)
        {
            Check.ArgumentNotNullString(identifier, "identifier");

            var factory = new PersistenceManagerFactory();
            var persistenceManager = factory.CreatePersistenceManager();

            // Any exception from building or running the query is swallowed and a null entity is
            // returned, so callers test for a null entity rather than catch.
            try
            {
                var query = RdbQueryLibrary.GetOriginalMessageLog(identifier);
                return persistenceManager.GetEntity<MessageLog>(query);
            }
            catch (Exception)
            {
                return persistenceManager.GetNullEntity<MessageLog>();
            }
        }

        public void UpdateMessageLog(MessageLog messageLogToUpdate, Entity entity, string status)
        {
            Check.ArgumentIsValidBusinessObject(messageLogToUpdate, "messageLogToUpdate");

            // Counts retries already taken: three deadlocks in a row raise it to 3 with a
            // one-second pause each, and a fourth failure is rethrown, so there are at most four
            // attempts. The loop ends only by the break on success or by the rethrow.
            int tries = 0;
            while (tries < 4)
            {
                try
                {
                    Logger.Debug("Creating Data Context");
                    // A new context is created on every attempt, so a failed one is never reused.
                    var dataContext = DirectDataAccessFactory.Create();

                    Logger.DebugFormat("Updating MessageLog id: {0}", messageLogToUpdate.Id);

                    var log = dataContext.MessageLog(messageLogToUpdate.Id)
                        .State(status);

                    // Entity fields are written only for a real entity; with null or a null entity
                    // only the state changes.
                    if (entity != null && !entity.IsNullEntity)
                    {
                        // The first primary key value is cast to Guid; if the cast fails, its
                        // error has no "deadlock" text and is rethrown at once.
                        log.EntityType(entity.GetType().ToString())
                            .EntityId((Guid)entity.PrimaryKey.Values[0]);
                    }

                    log.Update();

                    Logger.Debug("Saving Changes");
                    dataContext.SaveChanges();

                    break;
                }
                catch (Exception ex)
                {
                    // Deadlocks are detected by the case-sensitive text "deadlock" in the message;
                    // any other error is logged and rethrown without a retry.
                    if (ex.Message.Contains("deadlock") && tries < 3)
                    {
                        tries++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", tries);
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same retry rules as the other overload, but always writes the given entity type
        /// and key.
        /// </summary>
        public void UpdateMessageLog(MessageLog messageLogToUpdate, string entityType, Guid primaryKey, string status)
        {
            Check.ArgumentIsValidBusinessObject(messageLogToUpdate, "messageLogToUpdate");

            int tries = 0;
            while (tries < 4)
            {
                try
                {
                    Logger.Debug("Creating Data Context");
                    var dataContext = DirectDataAccessFactory.Create();

                    Logger.DebugFormat("Updating MessageLog id: {0}", messageLogToUpdate.Id);

                    var log = dataContext.MessageLog(messageLogToUpdate.Id)
                        .State(status);

                    log.EntityType(entityType)
                        .EntityId(primaryKey);

                    log.Update();

                    Logger.Debug("Saving Changes");
                    dataContext.SaveChanges();

                    break;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("deadlock") && tries < 3)
                    {
                        tries++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", tries);
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }
        }

        public MessageLog CreateOutboundMessageLog(CYRETIX.Sequoia.EdiMessages.IEdiMessage messageToLog, PersistenceManager persistenceManager, Guid requestingUserId, ProcessUri processUri, BusinessObjectSummary originatingBusinessObject, Guid workflowInstanceId)
        {
            // Type and subtype names are joined with no separator, e.g. "AB" and "C" give "ABC".
            // The save that follows fills in MessageId, which is read just below.
            var messageLogBusinessEntity = MessageLog.CreateOutgoing(persistenceManager, requestingUserId, processUri.Host, processUri.GatewayName, processUri.MessageTypeName + processUri.MessageSubTypeName, workflowInstanceId, originatingBusinessObject.Id, originatingBusinessObject.BusinessObjectType);
            persistenceManager.SaveChanges();

            var stringBuilder = new StringBuilder();
            stringBuilder.Append("CYRETIX");
            // "D9" pads to at least nine digits, e.g. 42 becomes "CYRETIX000000042"; longer
            // numbers are not cut.
            stringBuilder.Append(messageLogBusinessEntity.MessageId.ToString("D9"));
            messageToLog.MessageId = stringBuilder.ToString();

            return messageLogBusinessEntity;
        }
    }
}
