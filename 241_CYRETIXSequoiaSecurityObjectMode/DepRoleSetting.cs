/*
 * Business entity for a DepRole's settings, linked to Badge objects through DepRoleBadge
 * association rows. Badges reads through those associations on demand. AddBadge validates the
 * badge, then creates an association in this object's PersistenceManager. RemoveBadge deletes the
 * matching associations. The internal Create binds a new setting to its role, and Clone copies
 * column values into a fresh entity.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Business Object for DepRoleSettings
    /// </summary>
    /// <remarks>
    /// Implements: <see cref="DepRoleSettingDataRow"/>
    /// </remarks>
    [Serializable()]
    public sealed class DepRoleSetting : DepRoleSettingDataRow, ICloneable
    {
        #region Properties

        /// <summary>
        /// Iterator property, so each enumeration walks the current DepRoleBadges collection and
        /// reflects associations added since.
        /// </summary>
        public IEnumerable<Badge> Badges
        {
            get
            {
                foreach (DepRoleBadge badgeAssoc in this.DepRoleBadges)
                {
                    yield return badgeAssoc.Badge;
                }
            }
        }
        #endregion

        #region Constructors

        private DepRoleSetting()
            : this(null)
        {
        }

        /// <summary>
        /// For internal use only
        /// </summary>
        /// <param name="pRowBuilder"></param>
        public DepRoleSetting(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Methods

        public void AddBadge(Badge badge)
        {
            // Validation runs before the association is created, so a rejected badge leaves no new
            // association row behind.
            AddBadgeChecks(badge);

            // The association belongs to the same PersistenceManager as this setting; assigning
            // both ends then links badge and setting.
            DepRoleBadge assoc = DepRoleBadge.Create(this.PersistenceManager);
            assoc.Badge = badge;
            assoc.DepRoleSetting = this;
        }

        private void AddBadgeChecks(BadgeDataRow badge)
        {
            // Exact, case-sensitive match on the type name; a badge typed "dep" is rejected.
            if (badge.BadgeType.BadgeTypeName != "DEP")
            {
                throw new InvalidOperationException("The badge has an invalid badge type");
            }

            foreach (Badge badgeAssoc in this.Badges)
            {
                // Duplicates are detected with Badge's == operator against every currently linked
                // badge.
                if (badge == badgeAssoc)
                    throw new InvalidOperationException("Badge already associated to this object");  
            }
        }

        public void RemoveBadge(Badge badge)
        {
            if (badge.BadgeType.BadgeTypeName != "DEP")
            {
                throw new InvalidOperationException("The badge has an invalid badge type");
            }

            // Every matching association is deleted, not just the first, and Count is re-read on
            // each pass.
            for (int i = 0; i < this.DepRoleBadges.Count; i++)
            {
                if (this.DepRoleBadges[i].Badge == badge)
                {
                    this.DepRoleBadges[i].Delete();
                }
            }
        }
 
        #endregion

        #region Static (Factory) Methods

        /// <summary>
        /// Factory method - to be used by parent objects only.  To create new instances, use PersistenceManager.CreateEntity method.
        /// </summary>
        /// <returns>Settings instance for the given role</returns>
        internal static DepRoleSetting Create(DepRole roleToCreateSettingFor)
        {
            // Created in the role's PersistenceManager so the role and its setting share one
            // manager.
            var depRoleSetting = Create<DepRoleSetting>(roleToCreateSettingFor.PersistenceManager);
            depRoleSetting.DepRole = roleToCreateSettingFor;
            return depRoleSetting;
        }
        #endregion

        #region Implements ICloneable

        /// <summary>
        /// Clone Method clones only properties based on Database Column information.
        /// </summary>
        public object Clone()
        {
            // The copy is created in the source's PersistenceManager.
            DepRoleSetting copy = DepRoleSetting.Create<DepRoleSetting>( this.PersistenceManager);
            CloneEntityValues(this, copy);

            return copy;
        }

        #endregion
    }
}
