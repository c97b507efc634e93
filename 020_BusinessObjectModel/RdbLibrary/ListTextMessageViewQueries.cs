/*
 * Returns a new query over ListTextMessageView with no clauses, a starting point callers can
 * narrow.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class ListTextMessageViewQueries
    {
        public static RdbQuery GetBaseListTextMessageViewQuery()
        {
            return new RdbQuery(typeof(ListTextMessageView));
        }
    }
}
