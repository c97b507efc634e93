using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents a NCTS Control role
    /// Can only be attached to one organisation
    /// </summary>
    [Serializable]
    public sealed class NctsControlRole : NctsControlRoleDataRow, IRole, IModifiedByNameAndTimeStamp {
        #region Constructors

        /// <summary>
        /// private constructor for use by PersistenceManager
        /// </summary>
        private NctsControlRole() : this(null) { }

        public NctsControlRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion Constructors

        #region Public Static Methods

        /// <summary>
        /// Create a new NCTS control role by setting up the specified attributes and creating
        /// a new role settings object
        /// </summary>
        /// <param name="persMgr"></param>
        /// <param name="parentOrganisation"></param>
        /// <returns></returns>
        public static NctsControlRole Create(PersistenceManager persMgr, Organisation parentOrganisation) {
            var roleType = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.NctsControlRoleController", persMgr);
            var role = CreateNewRole<NctsControlRole>(persMgr, roleType, parentOrganisation);
            role.CreateRoleSettings();
            return role;
        }

        /// <summary>
        /// Create a new NCTS control role from the values of another
        /// </summary>
        /// <param name="roleToCopy"></param>
        /// <returns></returns>
        public static NctsControlRole Create(NctsControlRole roleToCopy) {
            var role = CloneRole(roleToCopy);
            var roleSetting = roleToCopy.Settings.Clone() as NctsControlRoleSetting;
            if (roleSetting != null) {
                roleSetting.RoleID = role.RoleID;
                role.Settings = roleSetting;
            }
            return role;
        }
        #endregion Public Static Methods

        #region Protected Methods

        /// <summary>
        /// Override CreateRoleSettings to customise the NCTS Control role setting object
        /// and create a new instance
        /// </summary>
        protected override void CreateRoleSettings() {
            NctsControlRoleSetting roleSetting = NctsControlRoleSetting.Create(this);
            Settings = roleSetting;
        }

        public override void OnPersistenceManagerSaving(IList<FensaFen.Persistence.Entity> entitiesToSave) {
            // make sure that the roleSetting does also get stored
            // this problem is due to the fact that Role and RoleSetting are in an 1:1 relationship
            var entityList = new EntityList<Entity>(entitiesToSave);
            if (entityList.Find(c => c == this)!=null && entityList.Find(c => c == Settings)==null)
                entitiesToSave.Add(Settings);
            base.OnPersistenceManagerSaving(entitiesToSave);
        }

        #endregion Protected Methods

        #region Override Methods

        /// <summary>
        /// Compare by role name
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        public override int CompareTo(object pObject) {
            NctsControlRole roleToCompare = pObject as NctsControlRole;
            if (roleToCompare == null)
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));

            if (Equals(roleToCompare))
                return 0;

            int ret = RoleName.CompareTo(roleToCompare.RoleName);

            if (ret == 0)
                ret = 1;
            return ret;
        }

        /// <summary>
        /// Create a new Role from the values of this Role
        /// </summary>
        /// <returns></returns>
        public override object Clone() {
            return Create(this);
        }        
        #endregion Override Methods

        /// <summary>
        /// Add a new NCTS profile to this role
        /// </summary>
        /// <param name="profileToAdd">The NCTS profile to add to this role</param>
        public void AddNctsProfile(NctsProfile profileToAdd) {
            NctsRoleProfile.Create(this, profileToAdd);
        }

        /// <summary>
        /// Remove a NCTS profile from this role
        /// </summary>
        /// <param name="profileToRemove"></param>
        public void RemoveNctsProfile(NctsProfile profileToRemove) {
            var roleProfile = NctsRoleProfiles.Where(roleProfile1 => roleProfile1.NctsProfile == profileToRemove).DefaultIfEmpty(null).FirstOrDefault();
            if (roleProfile == null || roleProfile.IsNullEntity)
                return;
            roleProfile.Delete();
        }

        #region IRole Members

        PersistenceManager IRole.PersistenceManager {
            get { return base.PersistenceManager; }
        }
        #endregion
    }
}
