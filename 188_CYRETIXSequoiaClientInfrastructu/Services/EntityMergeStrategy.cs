using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Implements a DevForce <see cref="MergeStrategy"/> that is specifically designed
    /// to handle the situations where the user has made lots of changes, meanwhile another user
    /// or the system has changed some of the underlying entities, and then the concurrency 
    /// check fails.  A traditional merge strategy in general replaces the changes made 
    /// by another user with the user's changes, overwriting all data regardless of how it 
    /// may have been changed.
    /// 
    /// For certain complex use cases, that is not good because the user might have to enter many
    /// changes, and they may not want to discard the changes to those entities that have *NOT* 
    /// been altered by someone else (but may have changed those that other users have altered).
    /// </summary>
    internal class EntityMergeStrategy
    {
        private IList<Entity> m_EntitiesToMerge;
        private Type[] m_UniqueEntityTypes;

        internal EntityMergeStrategy(IList<Entity> entities)
        {
            m_EntitiesToMerge = entities;

            m_UniqueEntityTypes = (from e in m_EntitiesToMerge
                                   select e.GetType()).Distinct().ToArray();
        }

        internal void MergeChanges(PersistenceManager persistenceManager)
        {
            var  entitiesToUpdate = GetUpdatedEntitiesForPersistenceManager(persistenceManager).ToArray();

            // if no entities in the persistence manager are impacted by this change
            // we can save off doing hte work to merge.
            if (entitiesToUpdate.Length == 0) return;

            persistenceManager.ImportEntities(entitiesToUpdate, MergeStrategy.OverwriteChanges);
        }

        private IEnumerable<Entity> GetUpdatedEntitiesForPersistenceManager(PersistenceManager persistenceManager)
        {
            foreach (EntityTable table in persistenceManager.DataSet.Tables)
            {
                var table1 = table;
                if (Array.IndexOf(m_UniqueEntityTypes, table.RowType) <= -1) continue;

                foreach (var entity in m_EntitiesToMerge.Where(e => e.GetType() == table1.RowType))
                {
                    yield return entity;
                }
            }
        }

    }
}
