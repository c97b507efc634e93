/*
 * Builds one query over AccountNoteAlertsView that keeps rows belonging to any of the given
 * accounts and carrying the given alert type's internal key.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System.Collections.Generic;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class AccountNoteAlertsViewQueries
    {
        public static RdbQuery GetAccountNotesForAccountsByType(IEnumerable<Account> accountsToQuery, AccountNoteAlertType alertType) 
        {
            var query = new RdbQuery(typeof(AccountNoteAlertsView));

            // BUILD BRACKET
            var isFirst = true;
            foreach (var item in accountsToQuery)
            {
                query.AddClause(AccountNoteAlertsViewDataRow.AccountIDEntityColumn, EntityQueryOp.EQ, item.AccountID);
                // No Or follows the first clause, since nothing precedes it to join. For accounts
                // A, B and C the sequence is A, B, Or, C, Or.
                if (!isFirst)
                {
                    query.AddOperator(EntityBooleanOp.Or);
                }

                isFirst = false;
            }

            // FINALIZE
            query.AddClause(AccountNoteAlertsViewDataRow.InternalKeyEntityColumn, EntityQueryOp.EQ, alertType.InternalKey);
            // If isFirst is still true, the loop added nothing, so the key clause stands alone
            // with no And.
            if (!isFirst)
            {
                query.AddOperator(EntityBooleanOp.And);
            }

            return query;
        }
    }
}
