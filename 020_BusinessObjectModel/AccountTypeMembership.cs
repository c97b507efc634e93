/*
 * Builds a link row tying one Account to one AccountType. Create takes its persistence manager
 * from the account, so the new row is tracked by the same manager as that account.
 */
using FensaFen.Persistence;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// AccountTypeMembership extends generated class AccountTypeMembershipDataRow.
	/// </summary>
	[Serializable]
	public sealed class AccountTypeMembership : AccountTypeMembershipDataRow {
		private AccountTypeMembership() : this(null) {
 		}

        public AccountTypeMembership(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

	    internal static AccountTypeMembership Create(Account account ,AccountType accountType)
        {
            // The account is dereferenced here, so a null account throws before any row is
            // created.
            AccountTypeMembership accountTypeMembership = Create<AccountTypeMembership>(account.PersistenceManager);
	        accountTypeMembership.Account = account;
            accountTypeMembership.AccountType = accountType;

	        return accountTypeMembership;
        } 
	}
}
