using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public class ConcurrencyResolver
    {
        private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
          System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolves any concurrency issues on the failing entities acording to your selected strategy.
        /// Preserve - will keep The users changes on top of the data in this sql db.
        /// Overwrite - will discard The users changes and syncronize with the db.
        /// </summary>
        /// <param name="persistenceManager">The view models Persistence Manager</param>
        /// <param name="entitiesWithErrors">List of failing entities</param>
        public void ResolveConflict(PersistenceManager persistenceManager, IList<Entity> entitiesWithErrors,
                                    ConcurrencyResolutionStrategy resolutionStrategy)
        {
            IEnumerable<PrimaryKey> puids = from entity in entitiesWithErrors select entity.PrimaryKey;

            //The version of this persistence manager is to allow us to keep the users changes seperate from the current db state
            //It allows us to do our merge a lot easier
            //Other option is to import the original state of the entites and do a seperate fetch for current state
            var userChanges = new PersistenceManager(false);
            userChanges.ImportEntities(entitiesWithErrors, MergeStrategy.OverwriteChanges);

            //Bring down the current state of the failed entites
            persistenceManager.RefetchEntities<Entity>(entitiesWithErrors, MergeStrategy.OverwriteChanges);

            foreach (PrimaryKey changedTable in puids)
                UpdateChangedTable(changedTable, persistenceManager, userChanges, resolutionStrategy);
            userChanges.Clear();
            userChanges.Disconnect();
        }

        private void UpdateChangedTable(PrimaryKey primaryKey, PersistenceManager persistenceManager,
                                        PersistenceManager usersChangesPersistenceManager,
                                        ConcurrencyResolutionStrategy resolutionStrategy)
        {
            Entity entity = persistenceManager.GetEntity(primaryKey, QueryStrategy.CacheOnly);
            Entity usersEntity = usersChangesPersistenceManager.GetEntity(primaryKey, QueryStrategy.CacheOnly);

            foreach (var entityColumn in EntityColumn.GetEntityColumns(entity.GetType()))
            {
                if (entityColumn.IsPrimaryKeyColumn || entityColumn.IsAutoIncrementing)
                    continue;
                if (UserHasChangedColumn(entityColumn, usersEntity))
                {
                    if (resolutionStrategy == ConcurrencyResolutionStrategy.Preserve)
                    {
                        Logger.DebugFormat("Merging column: {0} with value of {1}", entityColumn.ColumnName,
                                     usersEntity[entityColumn.ColumnName, System.Data.DataRowVersion.Current]);
                        entity[entityColumn.ColumnName] = usersEntity[entityColumn.ColumnName, System.Data.DataRowVersion.Current];
                    }

                    // overwrite - do nothing as it's loaded from db
                }
            }
        }

        private bool UserHasChangedColumn(EntityColumn entityColumn, Entity usersEntity)
        {
            object origionalValue = usersEntity[entityColumn.ColumnName, System.Data.DataRowVersion.Original];
            object currentValue = usersEntity[entityColumn.ColumnName, System.Data.DataRowVersion.Current];
            return !origionalValue.Equals(currentValue);
        }
    }
}
