/*
 * Finds an active SecureUser by user name or by Windows SID. Each lookup builds an RdbQuery on
 * SecureUser with an active-flag clause and one equality clause, then passes it to the persistence
 * manager's GetEntity for a single entity.
 */
using System;
using System.Data;
using System.Xml.XPath;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()]
	public sealed class SecureUser : SecureUserDataRow {
		private SecureUser() : this(null) { }
		public SecureUser(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		
		///<summary>
		/// Returns the active SecureUser with the specified user name.
		///</summary>
		 static internal SecureUser GetUserByUserName(PersistenceManager pManager,string userName) {
		    string userNameLower = userName;
		    RdbQuery query = new RdbQuery(typeof(SecureUser));
			// This clause keeps deactivated accounts from matching their user name.
			query.AddClause(IsActiveEntityColumn, EntityQueryOp.EQ, true);
			query.AddClause(UserNameEntityColumn, EntityQueryOp.EQ, userNameLower);
			return pManager.GetEntity<SecureUser>(query);
		}

        internal static SecureUser GetUserByUserWindowsSid(PersistenceManager manager, string windowsSid) {
            RdbQuery query = new RdbQuery(typeof(SecureUser));
            query.AddClause(IsActiveEntityColumn, EntityQueryOp.EQ, true);
            // The SID is matched exactly as given, with the same active-flag filter as the user
            // name lookup.
            query.AddClause(WindowsSIDEntityColumn, EntityQueryOp.EQ, windowsSid);
            return manager.GetEntity<SecureUser>(query);
        }

        internal string[] GetClaims() {
            return new string[]{"Role1"};
        }
	}
}
