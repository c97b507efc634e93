using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Defines CrmRole entity.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class extends the <see cref="CrmRoleDataRow"/> class, which is generated
    /// from <c>Entity.netdx</c>.  Put all modifications in this class rather than in 
    /// the base class.
    /// </para>
    /// </remarks>
    [Serializable]
    public sealed class CrmRole : CrmRoleDataRow, IRole, IModifiedByNameAndTimeStamp
	{
		#region Constructors
		private CrmRole()
            : this(null)
		{}

		/// <summary> 
		/// Constructor required for FensaFen architecture. 
		/// </summary> 
		/// <param name="pRowBuilder"> A row builder, obtained from the <see cref="DataTable" />.</param> 
        public CrmRole(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
		{}
		#endregion Constructors		

        /// <summary> 
        /// Creates a new <see cref="CrmRole" /> 
        /// </summary> 
        /// <param name="manager">A persistence manager to add the object to.</param> 
        /// <param name="parentOrganisation">The parent Organisation object.</param> 
        public static CrmRole Create(PersistenceManager manager, Organisation parentOrganisation)
        {
            var type = GetRoleTypeByRoleControllerName("CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.CrmRoleController", manager);
            var role = CreateNewRole<CrmRole>(manager, type, parentOrganisation);

            // populate the object, as needed.
            // OnCreated() methods get called for columns which are set
            role.CreateRoleSettings();

            // this may throw, catch outside
            return role;
        }

        /// <summary>
        /// Creates a new role as a clone of the role passed in. 
        /// </summary>
        /// <param name="roleToCopy">The seed role.</param>
        public static CrmRole Create(CrmRole roleToCopy)
        {
            var role = CloneRole<CrmRole>(roleToCopy);
            var clonedSetting = roleToCopy.Settings.Clone() as CrmRoleSetting;
            if (clonedSetting != null)
            {
                clonedSetting.RoleID = role.RoleID;
                role.Settings = clonedSetting;
            }
            return role;
        }

        /// <summary>
        /// Creates and assigns a new CrmRoleSetting.
        /// </summary>
        protected override void CreateRoleSettings()
        {
            var newRoleSetting = CrmRoleSetting.Create(this);
            Settings = newRoleSetting;
        }

        /// <summary>
        /// Overidden to save associated entities.
        /// </summary>
        /// <param name="entitiesToSave">A collection of entities about to be saved.</param>
        public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
        {
            var coll = new EntityList<Entity>(entitiesToSave);
            if (coll.Contains(this) && !coll.Contains(this.Settings))
            {
                entitiesToSave.Add(this.Settings);
            }
            base.OnPersistenceManagerSaving(entitiesToSave);
        }

        #region IComparable Members
        // overriden as at some stage graphs of Role type will need to be sorted
        // in a treeview etc. by a consumer
        /// <summary>
        /// Compare this role to an object.
        /// </summary>
        /// <param name="pObject"></param>
        /// <returns></returns>
        public override int CompareTo(object pObject)
        {
            // can only compare a customer role to another customer role
            var myOther = pObject as CrmRole;
            if (myOther == null)
            {
                throw new ArgumentException(
                    string.Format("Comparison failed because object to compare to is not of type {0}", this.GetType()));
            }
            else if (this.Equals(myOther))
            {
                return 0;
            }

            var compare = this.RoleName.CompareTo(myOther.RoleName);

            // roles with the same name are ordered by their identifier
            if (compare == 0)
            {
                compare = this.RoleID.CompareTo(myOther.RoleID);
            }
            return compare;
        }
        #endregion

        #region Clone
        /// <summary>
        /// Creates a copy of this entity.
        /// </summary>
        /// <returns>An object which is clones of the original</returns>
        public override object Clone()
        {
            return CrmRole.Create(this);
        }
        #endregion

        #region IRole members

        PersistenceManager IRole.PersistenceManager
        {
            get { return this.PersistenceManager; }
        }

        #endregion
    }
}
