/*
 * Defines the sealed, concrete DepRoleBadge entity, whose Create factory has the
 * PersistenceManager build the instance, gives it a new GuidComb ID, then adds it to the manager.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class DepRoleBadge : DepRoleBadgeDataRow
    {
        // Create basic constructors
        private DepRoleBadge() : this(null) { }
        public DepRoleBadge(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        // Create static method...
        public static DepRoleBadge Create(PersistenceManager pManager)
        {
            DepRoleBadge obj = pManager.CreateEntity<DepRoleBadge>();
            // This is set before AddToManager, so the row is added already holding its ID.
            obj[EntityPropertyDescriptors.DepRoleBadge.DepRoleBadgeID.Name] = GuidComb.NewComb();
            obj.AddToManager();
            return obj;
        }
    }
}
