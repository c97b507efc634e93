/*
 * Resolves optimistic-concurrency save failures by laying the user's unsaved column edits over
 * freshly refetched server rows and saving again. The pending edits are copied into a throwaway
 * local manager, the owning manager refetches, and the changed columns are copied back before
 * SaveChanges. m_RetryCounter persists across repeated events on the same instance and caps how
 * many merges run.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.Factory
{
    using System;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.Logging;

    using FensaFen.Persistence;

    public class PersistenceServerErrorBehaviour
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private int m_RetryCounter;

        public void OnPersistenceServerError(object sender, PersistenceServerErrorEventArgs e)
        {
            if (!GuardShouldHandleServerException(e))
            {
                return;
            }

            var serverEntities =
                ((PersistenceManagerSaveException)e.Exception).SaveResult.EntitiesWithErrors.Select(entity => entity)
                    .ToArray();
            var primaryKeys = serverEntities.Select(entity => entity.PrimaryKey).ToArray();

            // The owning manager is read from the first entity, so SaveResult must list at least
            // one entity with errors.
            var mainPersistenceManager = serverEntities[0].PersistenceManager;
            var localVersionPersistenceManager = new PersistenceManager(false);

            // The import must run before the refetch. OverwriteChanges on the refetch replaces the
            // main manager's pending values with the server's, leaving the local copy as the only
            // holder of the user's edits.
            localVersionPersistenceManager.ImportEntities(serverEntities, MergeStrategy.OverwriteChanges);

            mainPersistenceManager.RefetchEntities(serverEntities, MergeStrategy.OverwriteChanges);

            FixUpConcurrencyIssues(localVersionPersistenceManager, mainPersistenceManager, primaryKeys);

            SaveChanges(mainPersistenceManager);

            // Handled is set only after the retried save returns. On the guard's early return it
            // is left untouched.
            e.Handled = true;
        }

        private void SaveChanges(PersistenceManager mainPersistenceManager)
        {
            Logger.Debug(x => x.Message("Now attempting to save concurrency issues ({0} try)", m_RetryCounter));
            mainPersistenceManager.SaveChanges();

            // The counter is reset only after SaveChanges returns. If that save raises this event
            // again on the same instance, the count carries into the next pass.
            m_RetryCounter = 0;

            Logger.Debug("Concurrency conflict resolved - save was ok.");
        }

        private void FixUpConcurrencyIssues(PersistenceManager localVersionPersistenceManager, PersistenceManager mainPersistenceManager, PrimaryKey[] primaryKeys)
        {
            m_RetryCounter++;
            Logger.Debug(x => x.Message("***Attempting to resolve concurrency issues ({0} try) - Start of process ***", m_RetryCounter));
            
            foreach (var primaryKey in primaryKeys)
            {
                UpdateChangedTable(primaryKey, mainPersistenceManager, localVersionPersistenceManager);
            }

            localVersionPersistenceManager.Clear();
            localVersionPersistenceManager.Disconnect();
            Logger.Debug(x => x.Message("***Done resolving concurrency issues ({0} try) - Start of process ***", m_RetryCounter));
        }

        /// <summary>
        /// Returns false for non-concurrency failures, after logging the message, stack and inner
        /// message, and once the count exceeds 5. Because FixUpConcurrencyIssues increments first,
        /// passes run at counts 0 through 5, which gives up to six merges before the seventh entry
        /// resets the count and quits.
        /// </summary>
        private bool GuardShouldHandleServerException(PersistenceServerErrorEventArgs e)
        {
            if (e.Exception.FailureType != PersistenceFailure.OptimisticConcurrency)
            {
                Logger.Debug("Not handling PersistenceServerException as it is not a concurrency issue");

                var messageBuilder = new System.Text.StringBuilder("The error that occured was: ");
                messageBuilder.Append(e.Exception.Message);

                if (e.Exception.StackTrace != null)
                {
                    messageBuilder.AppendLine("Stack: ");
                    messageBuilder.Append(e.Exception.StackTrace);
                }

                if (e.Exception.InnerException != null && !string.IsNullOrEmpty(e.Exception.InnerException.Message))
                {
                    messageBuilder.AppendLine("Inner Exception: ");
                    messageBuilder.Append(e.Exception.InnerException.Message);
                }

                Logger.Warn(messageBuilder.ToString());

                return false;
            }

            if (m_RetryCounter > 5)
            {
                Logger.Debug("Retried concurrency merge 5 times now - quitting...");
                m_RetryCounter = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both lookups use CacheOnly, reading the refetched row and the imported local copy
        /// without a query. Key and auto-increment columns are skipped, so they are never
        /// overwritten.
        /// </summary>
        private void UpdateChangedTable(PrimaryKey primaryKey, PersistenceManager mainPersistenceManager, PersistenceManager localVersionPersistenceManager)
        {
            var updatedObject = mainPersistenceManager.GetEntity(primaryKey, QueryStrategy.CacheOnly);
            var localObject = localVersionPersistenceManager.GetEntity(primaryKey, QueryStrategy.CacheOnly);

            foreach (var entityColumn in EntityColumn.GetEntityColumns(updatedObject.GetType()))
            {
                if (entityColumn.IsPrimaryKeyColumn || entityColumn.IsAutoIncrement)
                {
                    continue;
                }
                
                CheckAndUpdateEntityRow(entityColumn, updatedObject, localObject);
            }
        }

        /// <summary>
        /// Original differs from Current only for columns the user edited, and only those take the
        /// local value. For example, if the server changed Status and the user changed Notes, the
        /// merge keeps the user's Notes and the server's Status. If both changed the same column,
        /// the local value wins.
        /// </summary>
        private void CheckAndUpdateEntityRow(EntityColumn entityColumn, Entity updatedObject, Entity localObject)
        {
            var localOriginalValue = localObject[entityColumn.ColumnName, System.Data.DataRowVersion.Original];
            var localCurrentValue = localObject[entityColumn.ColumnName, System.Data.DataRowVersion.Current];
            
            if (!localOriginalValue.Equals(localCurrentValue))
            {
                Logger.Debug(x => x.Message("Attempting concurrency resolution, updating {0} - field {1} with value {2}", updatedObject.GetType(), entityColumn.ColumnName, localCurrentValue));
                updatedObject[entityColumn.ColumnName] = localCurrentValue;
            }
        }
    }
}
