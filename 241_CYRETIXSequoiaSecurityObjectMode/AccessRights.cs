using System;

using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Business EntityTable Class for AccessRights.
	/// </summary>
	[Serializable]
	public sealed class AccessRights : AccessRightsDataRow
	{
		#region constructor

		/// <summary>
		/// Sealed constructor to prevent direct instantiation.
		/// </summary>
		private AccessRights() : this ((System.Data.DataRowBuilder)null) {}

		/// <summary>
		///		Master ctor
		/// </summary>
		/// <param name="pRowBuilder"></param>
		public AccessRights(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

        /// <summary>
        /// Creataes a new access rights entry with the userID property being null.
        /// </summary>
        /// <param name="pManager"></param>
        /// <param name="roleID"></param>
        /// <param name="privilegeID"></param>
        /// <param name="defaultRight"></param>
        /// <returns></returns>
        public static AccessRights Create(PersistenceManager pManager, Guid roleID, Guid privilegeID, bool defaultRight)
        {
            var accessRights = Create<AccessRights>(pManager);
            SetDefaultValues(ref roleID, ref privilegeID, defaultRight, accessRights);            
            return accessRights;
        }

        /// <summary>
        /// Sets default values for a new AccessRights object.
        /// </summary>
        /// <param name="roleID">Role to be added to the AccessRights object.</param>
        /// <param name="privilegeID">Privilege to be added to the AccessRights object.</param>
        /// <param name="defaultRight">Whether the privilege is allowed or denied to the role specified. True is for allow, false is for deny.</param>
        /// <param name="newRight">The AccessRights object.</param>
        private static void SetDefaultValues(ref Guid roleID, ref Guid privilegeID, bool defaultRight, AccessRights newRight)
        {
            newRight.RoleID = roleID;
            newRight.PrivilegeID = privilegeID;
            newRight.IsAccessGranted = defaultRight;
        }

        /// <summary>
        /// Creates a new access rights entry with the userID property having a value.
        /// </summary>
        /// <param name="pManager"></param>
        /// <param name="roleID"></param>
        /// <param name="privilegeID"></param>
        /// <param name="userID"></param>
        /// <param name="defaultRight"></param>
        /// <returns></returns>
        public static AccessRights Create(PersistenceManager pManager, Guid roleID, Guid privilegeID, Guid userID, bool defaultRight)
        {
            var accessRights = Create<AccessRights>(pManager);
            SetDefaultValues(ref roleID, ref privilegeID, defaultRight, accessRights);
            accessRights.UserID = userID;
            return accessRights;
        }

		#endregion //constructor
	}
}
