using FensaFen.Persistence;
using System;
using System.Data;
using System.Security.Principal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CYRETIX.Common;
using System.Linq;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public abstract class RoleBase : RoleBaseDataRow, ICloneable
    {
        #region Virtual method skeleton (implemented in derived classes)

        /// <summary>
        /// Creates the role settings that determine all the applicable rights the role will have when logged in.
        /// Implemented in derived classes.
        /// </summary>
        protected abstract void CreateRoleSettings();

        #endregion

        #region Ctors
        protected RoleBase(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
        #endregion


        #region Properties


        /// <summary>
        /// A read-only list of all the active users in the role.
        /// </summary>
        public ReadOnlyEntityList<User> Users
        {
            get
            {
                var users = new EntityList<User>();
                foreach (var rm in (this as IRole).RoleMemberships)
                {
                    if (rm.User.IsActive) users.Add(rm.User);
                }

                return new ReadOnlyEntityList<User>(users);
            }
        }


        /// <summary>
        /// Gets and sets the RoleBase RoleName.
        /// </summary>
        public override string RoleName
        {
            get { return base.RoleName; }
            set
            {
                string newString = SanitiseRoleName(value);
                base.RoleName = newString;
            }
        }

        #endregion

        #region Privilege Related Methods


        /// <summary>
        /// Initialises a new Role with the supplied Role Type
        /// </summary>
        /// <param name="roleTypeToApplyToRole"></param>
        internal void CreateAccessRightsForRole(RoleType roleTypeToApplyToRole)
        {
            IRole role = CastRoleBaseAsRole();

            if (roleTypeToApplyToRole == null)
                throw new InvalidOperationException("No role type specified");

            role.RoleType = roleTypeToApplyToRole;
            AddAccessRightsToRole(role);
        }


        /// <summary>
        /// Given a role, it adds new access rights based on its role type. This method 
        /// overwrites any existing access rights with the new ones.
        /// </summary>
        /// <param name="role"></param>
        private void AddAccessRightsToRole(IRole role)
        {
            // Find all Privileges which the user's role type is allowed to see.
            var query = new RdbQuery(typeof(Privilege), PrivilegeDataRow.RoleTypeIDEntityColumn, EntityQueryOp.EQ,
                                     role.RoleType.RoleTypeID);

            // Create the default settings for this role type.

            foreach (var p in role.PersistenceManager.GetEntities<Privilege>(query))
            {
                AccessRights accessRights = AccessRights.Create(role.PersistenceManager, role.RoleID, p.PrivilegeID, p.DefaultRight);
                ChangedEntitiesThatNeedToBeTracked.Add(accessRights);
            }
        }



        #endregion


        #region Role Related Methods

        /// <summary>
        /// Adds a new User RoleMember object.
        /// </summary>
        /// <param name="userEntity">The user entity to add to the role.</param>
        /// <remarks>The role member object created is added to changed entities that are tracked (<see cref="CyretixBusinessObject.ChangedEntitiesThatNeedToBeTracked" />)</remarks>
        public void AddUserToRole(User userEntity)
        {
            IRole role = CastRoleBaseAsRole();
            // we dont want to re-add the same user
            var existingRole = new EntityList<RoleMembership>(role.RoleMemberships).Find(roleMember => roleMember.User == userEntity);

            if (existingRole != null) return;

            RoleMembership newRelationship = RoleMembership.Create(role.PersistenceManager, userEntity, role);

            // only track the new relation if it is not already tracked
            if (ChangedEntitiesThatNeedToBeTracked.Find(testEntity => testEntity == newRelationship) == null)
                ChangedEntitiesThatNeedToBeTracked.Add(newRelationship);

            // set ourself to modified (if not already)
            if (RowState == System.Data.DataRowState.Unchanged)
                this.SetModified();
        }


        /// <summary>
        /// Removes a user from the role.
        /// </summary>
        /// <param name="userEntity">The user entity removed from the role.</param>
        /// <remarks>The role member object created is added to changed entities that are tracked (<see cref="CyretixBusinessObject.ChangedEntitiesThatNeedToBeTracked"/>).</remarks>
        public void RemoveUserFromRole(User userEntity)
        {
            EntityList<RoleMembership> roleMembers = new EntityList<RoleMembership>(CastRoleBaseAsRole().RoleMemberships);

            // find the membership object
            RoleMembership relationEntity = roleMembers.Find(c => c.User == userEntity);


            // if the user is not in the role, return 
            if (relationEntity == null) return;

            if (ChangedEntitiesThatNeedToBeTracked.Find(amendedEntity => amendedEntity == relationEntity) == null)
                ChangedEntitiesThatNeedToBeTracked.Add(relationEntity);

            // flag to delete
            relationEntity.Delete();

            // set ourself to modified (if not already)
            if (RowState == System.Data.DataRowState.Unchanged)
                this.SetModified();
        }


        /// <summary>
        /// Removes all users from the role. <see cref="RemoveUserFromRole"/>
        /// </summary>
        public void RemoveAllUsersFromRole()
        {
            for (int i = Users.Count - 1; i >= 0; i--)
                RemoveUserFromRole(Users[i]);
        }

        /// <summary>
        /// Casts the role base as a role interface type.
        /// </summary>
        /// <returns>The <see cref="IRole"/> interace of the class deriving from <see cref="RoleBase"/></returns>
        private IRole CastRoleBaseAsRole()
        {
            IRole role = this as IRole;

            if (!(this is IRole))
                throw new InvalidCastException("Class does not implement IRole");
            return role;
        }


        #endregion

        #region Shared Methods

        /// <summary>
        /// Creates a new role in the database, using the roleType supplied to apply the 
        /// correct Access Rights for the role.
        /// </summary>
        /// <typeparam name="T">Type of role object to create</typeparam>
        /// <param name="persMgr">PersistenceManager for the new role</param>
        /// <param name="roleTypeForRole">A valid role Type object</param>
        /// <param name="parentOrganisation">The Organisation that will be considered
        /// the parent of this role.</param>
        /// <returns>A newly created Role object</returns>
        protected static T CreateNewRole<T>(PersistenceManager persMgr, RoleType roleTypeForRole, Organisation parentOrganisation) where T : RoleBase, IRole
        {
            if (roleTypeForRole == null)
                throw new InvalidOperationException("No role type specified");

            var newRole = Create<T>(persMgr);
            newRole.CreateAccessRightsForRole(roleTypeForRole);
            newRole.Organisation = parentOrganisation; // assign the newly created role to the parent organisation
            newRole.CreatedOn = DateTime.Now;

            WindowsIdentity wi = WindowsIdentity.GetCurrent();

            if (wi != null) newRole.CreatedBy = wi.Name;

            return newRole;
        }


        /// <summary>
        /// Creates a new instance of the supplied Role, including team memberships and access rights
        /// </summary>
        /// <param name="roleToCopy">The role to copy.</param>
        /// <returns>A copy of the supplied Role</returns>
        protected static T CloneRole<T>(T roleToCopy) where T : RoleBase, IRole
        {
            var newRole = CreateNewRole<T>(roleToCopy.PersistenceManager, roleToCopy.RoleType, roleToCopy.Organisation);

            // copy role properties
            RoleBaseDataRow.CloneEntityValues(roleToCopy, newRole);

            // Tidy up cloned values
            newRole.RoleName = String.Format(Resources.CopyOf, newRole.RoleName);
            newRole.ModifiedBy = String.Empty;
            newRole.CreatedBy = String.Empty;
            newRole.CreatedOn = DateTime.Now;
            newRole.ModifiedOn = DateTime.Now;

            // copy access right settings
            CloneAccessRightDefaultValues(roleToCopy, newRole);

            return newRole;
        }

        /// <summary>
        /// This method applies the default access rights of the roleToCopy
        /// to the newly created role.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="roleToCopy"></param>
        /// <param name="newRole"></param>
        private static void CloneAccessRightDefaultValues<T>(T roleToCopy, T newRole) where T : RoleBase, IRole
        {
            EntityList<AccessRights> newRoleAccessRights = new EntityList<AccessRights>(newRole.AccessRightses);
            // Copy access rights
            foreach (AccessRights originalAccessRight in roleToCopy.AccessRightses)
            {
                // find the new roles access right
                AccessRights accessRightToFix = newRoleAccessRights.Find(accessRight => accessRight.Privilege == originalAccessRight.Privilege);
                // set the newly created rights to match the source rights
                if (accessRightToFix != null)
                {
                    accessRightToFix.IsAccessGranted = originalAccessRight.IsAccessGranted;
                }
            }
        }

        /// <summary>
        /// Gets the role type by rolecontroller name.
        /// </summary>
        /// <param name="roleControllerName">Name of the role controller.</param>
        /// <param name="manager">The manager.</param>
        /// <returns><see cref="RoleType"/> </returns>
        /// <exception cref="MissingFieldException"></exception>
        protected static RoleType GetRoleTypeByRoleControllerName(string roleControllerName, PersistenceManager manager)
        {
            var findById = new RdbQuery(typeof(RoleType), RoleTypeDataRow.ControllerTypeEntityColumn,
                                         EntityQueryOp.StartsWith, roleControllerName);
            Collection<RoleType> roleTypes = manager.GetEntities<RoleType>(findById);
            if (roleTypes.Count != 1) throw new MissingFieldException("Unable to locate specific Role Type");
            return roleTypes[0];
        }

        #endregion

        /// <summary>
        /// Performs a deep copy on the object
        /// </summary>
        /// <returns>
        /// A deep copy of the role object.
        /// </returns>
        public virtual object Clone()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sanitises the name of the role.
        /// </summary>
        /// <param name="roleName">Name of the role.</param>
        private string SanitiseRoleName(string roleName)
        {
            if (String.IsNullOrEmpty(roleName)) return roleName;

            return roleName.Trim(new[] { ' ' }).Trim();
        }

    }

    public class RoleBaseComparer : IComparer<RoleBase>
    {
        #region IComparer<RoleBase> Members

        public int Compare(RoleBase x, RoleBase y)
        {
            IRole xRole = (IRole)x;
            IRole yRole = (IRole)y;

            return xRole.RoleName.CompareTo(yRole.RoleName);
        }

        #endregion

    }
}
