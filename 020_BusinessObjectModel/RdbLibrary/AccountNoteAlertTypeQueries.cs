/*
 * Builds a query for AccountNoteAlertType rows whose internal key column equals the given string.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class AccountNoteAlertTypeQueries
    {
        public static RdbQuery GetAccountNoteAlertTypeByInternalKey(string internalKey)
        {
          return  new RdbQuery(
                typeof(AccountNoteAlertType), AccountNoteAlertTypeDataRow.InternalKeyEntityColumn, EntityQueryOp.EQ, internalKey);
        }
    }
}
