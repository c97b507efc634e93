/*
 * Models a role whose settings hold a set of badge links, on top of the generated Role data row.
 * Create makes the role and then its ErtsRoleSetting. Clone goes through the copying Create, which
 * re-points copied settings at the new RoleID. The add and remove methods change the links on
 * Settings and list each changed link in ChangedEntitiesThatNeedToBeTracked, and the saving hook
 * makes Settings save with the role.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class ErtsRole : ErtsRoleDataRow, IRole, IModifiedByNameAndTimeStamp
    {
        private ErtsRole()
            : this(null)
        {
        }

        /// <param name="pRowBuilder"></param>
        public ErtsRole(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
            
        }
        #region Public Properties

        /// <summary>
        /// Rebuilt on every read from the Badge of each link in Settings.ErtsRoleBadges, so the
        /// result is a snapshot; change badges through AddBadgeToErtsRole and
        /// RemoveBadgeFromErtsRole.
        /// </summary>
        public ReadOnlyEntityList<Badge> BadgeCodes
        {
            get
            {
                var badgeList = new EntityList<Badge>(Settings.ErtsRoleBadges.Select(x => x.Badge));
                return new ReadOnlyEntityList<Badge>(badgeList);
            }
        }
        #endregion
        #region Create and Dispose Methods

        public static ErtsRole Create(PersistenceManager persMgr, Organisation parentOrganisation)
        {
            var roleType = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ErtsRoleController", persMgr);
            
            var ertsRole = CreateNewRole<ErtsRole>(persMgr, roleType,parentOrganisation);
            // Runs only after the role exists because ErtsRoleSetting.Create takes the role
            // itself.
            ertsRole.CreateRoleSettings();
            return ertsRole;
        }

        /// <summary>
        /// Create new instance of an ErtsRole object from another ertsRole object.
        /// </summary>
        /// <returns></returns>
        public static ErtsRole Create(ErtsRole roleToCopy)
        {
            var newRole = CloneRole(roleToCopy);
            var oldSettings = roleToCopy.Settings.Clone() as ErtsRoleSetting;
            
            if(oldSettings != null)
            {
                // The cloned settings still carry the source role's RoleID, and re-pointing them
                // ties them to the new role. If the clone is not an ErtsRoleSetting, the new role
                // keeps whatever settings CloneRole gave it.
                oldSettings.RoleID = newRole.RoleID;
                newRole.Settings = oldSettings;
            }
            
            return newRole;
        }


        protected override void CreateRoleSettings()
        {
            var roleSettings = ErtsRoleSetting.Create(this);
            Settings = roleSettings;
        }

        #endregion

        #region Overrides

        public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
        {
            var entityList = new EntityList<Entity>(entitiesToSave);
            // When this role is in the save list but its Settings is not, Settings is appended so
            // both are written in the same save.
            if(entityList.Find(c => c == this) != null && entityList.Find(c => c == Settings) == null)
            {
                entitiesToSave.Add(Settings);
            }
            base.OnPersistenceManagerSaving(entitiesToSave);
           
        }

        public override int CompareTo(object pObject)
        {
            var toCompareTo = pObject as ErtsRole;
            if (toCompareTo == null)
            {
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
            }
            if (Equals(toCompareTo))
            {
                return 0;
            }
            var retValue = RoleName.CompareTo(toCompareTo.RoleName);
            // Distinct roles with the same name get 1 instead of 0, so only Equals yields 0; for
            // example, two separate roles both named Admin compare as 1.
            if (retValue == 0)
            {
                retValue = 1;
            }
            return retValue;
        }

        /// <summary>
        /// Clones this ErtsRole Object
        /// </summary>
        /// <returns>cloned Object</returns>
        public override Object Clone()
        {
            return ErtsRole.Create(this);
        }

        #endregion

        #region Public Methods

        public void AddBadgeToErtsRole(Badge badgeToAdd)
        {
            // Skips a badge that is already linked, so a role never gets two links to one badge.
            if (BadgeCodes.Contains(badgeToAdd))
            {
                return;
            }

            var newErtsRoleBadge = ErtsRoleBadge.Create(this, badgeToAdd);
            ChangedEntitiesThatNeedToBeTracked.Add(newErtsRoleBadge);
        }

        public void RemoveBadgeFromErtsRole(Badge badgeToRemove)
        {
            if (!BadgeCodes.Contains(badgeToRemove))
            {
                return;
            }

            // The link is listed for tracking before Delete marks it removed.
            var ertsRoleBadgeToDelete = Settings.ErtsRoleBadges.First(x => x.Badge == badgeToRemove);

            ChangedEntitiesThatNeedToBeTracked.Add(ertsRoleBadgeToDelete);
            ertsRoleBadgeToDelete.Delete();
            
        }

        PersistenceManager IRole.PersistenceManager
        {
            get
            {
                return PersistenceManager;
            }
        }
        #endregion
    }
}
