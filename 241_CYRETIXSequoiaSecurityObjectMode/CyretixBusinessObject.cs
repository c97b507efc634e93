/*
 * Gives business objects two services: a primary key name found once from the entity column
 * metadata, and a save hook. When the persistence manager saves, OnPersistenceManagerSaving walks
 * the related entities listed in ChangedEntitiesThatNeedToBeTracked. It queues each one into the
 * save list, recursing into nested business objects, then stamps ModifiedOn and empties the
 * tracking list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public abstract class CyretixBusinessObject : CyretixBusinessObjectDataRow, ICyretixBusinessObject
    {
        private string m_PrimaryKeyName;

        private readonly List<Entity> m_ChangedEntitiesThatNeedToBeTracked = new List<Entity>();

        protected CyretixBusinessObject(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        public string PrimaryKeyName
        {
            get
            {
                // The lookup result is cached, but if no column is a primary key the field stays
                // null and the search reruns on every read.
                if (m_PrimaryKeyName == null)
                {
                    foreach (var column in EntityColumn.GetEntityColumns(GetType()))
                    {
                        if (column.IsPrimaryKeyColumn)
                        {
                            m_PrimaryKeyName = column.ColumnName;
                            // The first primary-key column found wins, so a composite key yields
                            // only one name.
                            break;
                        }
                    }
                }

                return m_PrimaryKeyName;
            }
        }

        protected List<Entity> ChangedEntitiesThatNeedToBeTracked
        {
            get { return m_ChangedEntitiesThatNeedToBeTracked; }
        }

        protected static T Create<T>(PersistenceManager pManager)
            where T : Entity, ICyretixBusinessObject
        {
            return BusinessObjectFunctions.Create<T>(pManager);
        }

        protected static void CloneEntityValues<T>(T originalEntity, T newEntity) where T : CyretixBusinessObject
        {
            BusinessObjectFunctions.CloneEntityValues(originalEntity, newEntity);
        }

        private static EntityColumn[] GetEntityColumns<T>(bool checkForPrimaryKey) where T : Entity, ICyretixBusinessObject
        {
            return BusinessObjectFunctions.GetEntityColumns<T>(checkForPrimaryKey);
        }

        /// <summary>
        /// Clearing the list at the end means entities tracked before one save are not re-queued by
        /// the next.
        /// </summary>
        public virtual void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
        {
            foreach (var changedEntity in m_ChangedEntitiesThatNeedToBeTracked)
            {
                UpdateAndSaveRelatedEntities(entitiesToSave, changedEntity);
            }

            SetModifiedNameAndTimeStamp();

            m_ChangedEntitiesThatNeedToBeTracked.Clear();
        }

        private static void UpdateAndSaveRelatedEntities(IList<Entity> entitiesToSave, Entity modifiedRecord)
        {
            // An entity already queued is skipped entirely, so it is neither added twice nor are
            // its own tracked entities walked again.
            if (entitiesToSave.Contains(modifiedRecord)) return;

            var updatableRecord = modifiedRecord as CyretixBusinessObject;
            if (updatableRecord != null)
            {
                // A nested business object runs its own save hook first, so its tracked entities
                // land in the list before it.
                updatableRecord.OnPersistenceManagerSaving(entitiesToSave);
            }

            entitiesToSave.Add(modifiedRecord);
        }

        private void SetModifiedNameAndTimeStamp()
        {
            // Deleted rows are left unstamped.
            if (RowState == DataRowState.Deleted) return;

            var modifyUser = this as IModifiedByNameAndTimeStamp;
            if (modifyUser == null) return;

            // Local time is used here, and only ModifiedOn is set.
            modifyUser.ModifiedOn = DateTime.Now;
        }
    }
}
