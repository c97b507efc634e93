/*
 * Returns a new, unfiltered query over ListDepView for callers to add clauses to.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class ListDepViewQueries
    {
        public static RdbQuery GetBaseListDepViewQuery()
        {
            return new RdbQuery(typeof(ListDepView));
        }
    }
}
