using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of List Account View entities.
    /// </summary>
    public static class ListAccountViewQueries
    {
        /// <summary>
        /// Gets the base query for list account views.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetBaseListAccountViewQuery()
        {
            return new RdbQuery(typeof(ListAccountView));
        }
    }
}
