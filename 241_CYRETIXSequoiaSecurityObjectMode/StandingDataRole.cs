/*
 * Defines a role backed by a data row whose settings object is created, copied and saved along
 * with it. The first Create overload finds the role type by a fixed controller name, builds the
 * role without settings, then attaches new settings. The copy overload, which Clone also uses,
 * clones the role and its settings and points the settings at the new RoleID. On save, the
 * settings are added to the list whenever the role itself is being saved.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class StandingDataRole : StandingDataRoleDataRow, IRole, IModifiedByNameAndTimeStamp
    {
        #region Constructors

        /// <summary>
        /// Chains to the row-builder constructor with a null builder.
        /// </summary>
        private StandingDataRole()
            : this(null)
        { }

        public StandingDataRole(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        { }

        #endregion

        #region Static IRole Member Functions

        public static StandingDataRole Create(PersistenceManager persMgr, Organisation parentOrganisation)
        {
            // Get roletype object of the corresponding role controller for  standing data roles
            const string standingDataRoleControllerName = "CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.StandingDataRoleController";
            // The role type is resolved from this controller name string.
            RoleType pRoleType = GetRoleTypeByRoleControllerName(standingDataRoleControllerName, persMgr);

            // Create the role without settings
            var role = CreateNewRole<StandingDataRole>(persMgr, pRoleType, parentOrganisation);

            // Cretae the setting
            role.CreateRoleSettings();

            return role;
        }

        public static StandingDataRole Create(StandingDataRole roleToCopy)
        {
            var cloneStandingDataRole = CloneRole(roleToCopy);
            // If the cloned settings are not a StandingDataRoleSetting, the cast yields null and
            // no settings are assigned here.
            var cloneSetting = roleToCopy.Settings.Clone() as StandingDataRoleSetting;
            if (cloneSetting != null)
            {
                // The copied settings must carry the copy's RoleID, not the original's.
                cloneSetting.RoleID = cloneStandingDataRole.RoleID;
                cloneStandingDataRole.Settings = cloneSetting;
            }

            return cloneStandingDataRole;
        }

        #endregion

        #region Override Member Functions

        protected override void CreateRoleSettings()
        {
            var pRoleSettings = StandingDataRoleSetting.Create(this);
            Settings = pRoleSettings;
        }

        public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
        {
            var entityList = new EntityList<Entity>(entitiesToSave);
            // Settings are added only when this role is in the list and they are not, so they are
            // never added twice.
            if (entityList.Find(c => c == this) != null && entityList.Find(c => c == Settings) == null)
                entitiesToSave.Add(Settings);
            base.OnPersistenceManagerSaving(entitiesToSave);
        }

        public override int CompareTo(object pObject)
        {
            // Check if the passed object is a standing data role
            var pOtherStandingDataRole = pObject as StandingDataRole;
            if (pOtherStandingDataRole == null)
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));

            // Check if it's the same object
            if (this.Equals(pOtherStandingDataRole))
                return 0;

            var compResult = RoleName.CompareTo(pOtherStandingDataRole.RoleName); // First compare the names
            // Distinct roles with equal names never compare as 0; each reports itself as greater
            // than the other.
            if (compResult == 0) // If same name -> place after the other
                compResult = 1;

            return compResult;
        }

        public override object Clone()
        {
            return Create(this);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Explicit interface implementation exposing the inherited PersistenceManager.
        /// </summary>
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
