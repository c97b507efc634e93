using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of List NCTS Movement View entities.
    /// </summary>
    public static class ListNctsMovementViewQueries
    {
        /// <summary>
        /// Gets the base query for list NCTS movement views.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetBaseListNctsMovementViewQuery()
        {
            return new RdbQuery(typeof(ListNctsMovementView));
        }
    }
}
