/*
 * Creates the link row between an ErtsRole's settings and a badge, inside the role's persistence
 * manager.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Links the settings of an ErtsRole to a Badge.
    /// </summary>
    [Serializable]
    public sealed class ErtsRoleBadge : ErtsRoleBadgeDataRow
    {
        private ErtsRoleBadge() : this(null) { }
        public ErtsRoleBadge(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        internal static ErtsRoleBadge Create(ErtsRole roleToAssociateTo, Badge badgeToAssociateTo)
        {
            ErtsRoleBadge ertsRoleBadge = CyretixBusinessObject.Create<ErtsRoleBadge>(roleToAssociateTo.PersistenceManager);

            // The link hangs off the role's Settings, not the role; setting it copies the
            // settings' ErtsRoleID into this row's ErtsRoleID column.
            ertsRoleBadge.ErtsRoleSetting = roleToAssociateTo.Settings;
            ertsRoleBadge.Badge = badgeToAssociateTo;
            
            return ertsRoleBadge;
        }
    }
}
