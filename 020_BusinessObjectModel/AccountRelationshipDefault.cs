/*
 * Child row that holds the IncoTerm and valuation settings for one AccountRelationship.
 * AccountRelationship creates it on demand and deletes it once all of its values are empty.
 */
#region

using System;
using System.Data;
using FensaFen.Persistence.Rdb;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AccountRelationshipDefault : AccountRelationshipDefaultDataRow
    {
        #region Constructors

        private AccountRelationshipDefault()
            : this((DataRowBuilder) null)
        {
        }

        public AccountRelationshipDefault(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Creates the row through the relationship's own persistence manager and sets its
        /// AccountRelationship. That assignment is what lets the parent's
        /// AccountRelationshipDefault relation find the new row.
        /// </summary>
        internal static AccountRelationshipDefault Create(AccountRelationship accountRelationship)
        {
            var accountRelationshipDefault = Create<AccountRelationshipDefault>(accountRelationship.PersistenceManager);
            accountRelationshipDefault.AccountRelationship = accountRelationship;
            return accountRelationshipDefault;
        }

        #endregion
    }
}
