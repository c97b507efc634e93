/*
 * Defines a role row that answers privilege checks from its AccessRights collection and exposes
 * its persistence manager through the IRole interface.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;


using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Linq;
using CYRETIX.Sequoia.Common;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable]
    public sealed class CfspControlRole : CfspControlRoleDataRow, IRole
    {

        #region Constructors / Destructors

        private CfspControlRole() : this(null)
        {
        }

		public CfspControlRole(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #endregion

        #region methods

        public bool HasAccessRight(Guid privilegeKey)
        {
            // A role holds a privilege only when at least one right for that key has
            // IsAccessGranted set. With no matching rights the count is zero and the result is
            // false.
            var count = AccessRights.Where(rights => rights.Privilege.PrivilegeKey == privilegeKey && rights.IsAccessGranted).Count();
            return count > 0;
        }

        #endregion

        #region IRole Members

        PersistenceManager IRole.PersistenceManager
        {
            get { return PersistenceManager; }
        }

        #endregion
    }
}
