using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Departmental role.
    ///
    /// A departmental role is a role that is created for users/staff of Customs departments.
    /// </summary>
    [Serializable]
    public sealed class DepRole : DepRoleDataRow, IRole, IModifiedByNameAndTimeStamp
    {
        #region Constructors

        // Create basic constructors
        private DepRole() : this(null) { }
        public DepRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion // Constructors

        #region Static Create Methods

        /// <summary>
        /// Creates a new DepRole instance.
        /// </summary>
        /// <param name="persMgr">Persistence manager of the object.</param>
        /// <param name="parentOrganisation">Parent organisation.</param>
        /// <returns></returns>
        public static DepRole Create(PersistenceManager persMgr, Organisation parentOrganisation)
        {
            RoleType roleType = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.DepRoleController", persMgr);
            DepRole newObj = RoleBase.CreateNewRole<DepRole>(persMgr, roleType, parentOrganisation);
            newObj.CreateRoleSettings();

            return newObj;
        }

        /// <summary>
        /// Create a new instance based on an existing object.
        /// </summary>
        /// <param name="roleToCopy">The DepRole instance to create the new object.</param>
        /// <returns>DepRole</returns>
        public static DepRole Create(DepRole roleToCopy)
        {
            // Gets a copy of the role
            DepRole newRole = CloneRole<DepRole>(roleToCopy);

            // Creates a new DepRoleSetting instance, as the new role setting is cloned from the current role.
            DepRoleSetting newSettings = roleToCopy.Settings.Clone() as DepRoleSetting;
            if(newSettings != null)
            {
                newSettings.RoleID = newRole.RoleID;
                newRole.Settings = newSettings;
            }

            return newRole;
        }

        #endregion // Static Create Methods

        /// <summary>
        /// Create RoleSetting instance for this role.  Usually used in conjunction
        /// with Create(PersistenceManager persMgr, Organisation parentOrganisation).
        /// </summary>
        protected override void CreateRoleSettings()
        {
            DepRoleSetting roleSettings = DepRoleSetting.Create(this);
            this.Settings = roleSettings;
        }

        /// <summary>
        /// Derives a list of entities that need to be saved.
        /// </summary>
        /// <param name="entitiesToSave">List of entities to be updated.</param>
        public override void OnPersistenceManagerSaving(System.Collections.Generic.IList<FensaFen.Persistence.Entity> entitiesToSave)
        {
            EntityList<Entity> tmpEntityList = new EntityList<Entity>(entitiesToSave);
            if(tmpEntityList.Find(c => c == this) != null && tmpEntityList.Find(c => c == Settings) == null)
                entitiesToSave.Add(Settings);

            base.OnPersistenceManagerSaving(entitiesToSave);
        }

        /// <summary>
        /// Implementation of IComparable
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        public override int CompareTo(object pObject)
        {
            DepRole localRole = pObject as DepRole;
            if(localRole == null)
                throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", this.GetType()));
            if(this.Equals(localRole))
                return 0;

            int i = RoleName.CompareTo(localRole.RoleName);
            if(i == 0)
                i = 1;

            return i;
        }

        /// <summary>
        /// Override the base method to return a cloned instance of this type.
        /// </summary>
        /// <returns>object</returns>
        public override object Clone()
        {
            return DepRole.Create(this);
        }

        /// <summary>
        /// Implements the IRole interface.
        /// </summary>
        PersistenceManager IRole.PersistenceManager
        {
            get { return this.PersistenceManager; }
        }
    }
}
