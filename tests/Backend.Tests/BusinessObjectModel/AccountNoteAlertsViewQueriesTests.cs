/*
 * Builds alerts in a PersistenceManager and checks each one against the query from
 * GetAccountNotesForAccountsByType using Matches.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.BusinessObjectModel
{
    public class AccountNoteAlertsViewQueriesTests
    {
        // the account note alerts shown for a set of accounts: notes of any of those accounts, and of the alert type asked for only
        [Fact]
        public void AlertsQueryKeepsToTheAccountsGivenAndTheAlertTypeAskedFor()
        {
            var manager = new PersistenceManager();
            var first = BusinessObjectFunctions.Create<Account>(manager);
            var second = BusinessObjectFunctions.Create<Account>(manager);
            // The type is matched through its InternalKey. Alerts carry that key as a plain
            // string, so CREDIT on the type selects alerts whose InternalKey is CREDIT.
            var alertType = manager.CreateEntity<AccountNoteAlertType>();
            alertType["AccountNoteAlertTypeID"] = Guid.NewGuid();
            alertType.AddToManager();
            alertType["InternalKey"] = "CREDIT";

            var query = AccountNoteAlertsViewQueries.GetAccountNotesForAccountsByType(new[] { first, second }, alertType);

            // There are two hits, one for each account given, then one miss for a different key
            // and one for an account outside the list.
            Assert.True(query.Matches(NewAlert(manager, first.AccountID, "CREDIT")));
            Assert.True(query.Matches(NewAlert(manager, second.AccountID, "CREDIT")));
            Assert.False(query.Matches(NewAlert(manager, second.AccountID, "OTHER")));
            Assert.False(query.Matches(NewAlert(manager, Guid.NewGuid(), "CREDIT")));
        }

        /// <summary>
        /// Creates an alert with a fresh ClientNoteID as its key. As with the alert type above, the
        /// key is set before AddToManager and the other fields after it.
        /// </summary>
        private static AccountNoteAlertsView NewAlert(PersistenceManager manager, Guid accountId, string internalKey)
        {
            var alert = manager.CreateEntity<AccountNoteAlertsView>();
            alert["ClientNoteID"] = Guid.NewGuid();
            alert.AddToManager();
            alert["AccountID"] = accountId;
            alert["InternalKey"] = internalKey;
            return alert;
        }
    }
}
