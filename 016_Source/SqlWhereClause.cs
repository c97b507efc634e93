using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Class that encapsulates the where clause with bound parameters used in sql commands and the bound parameters associated with them
    /// </summary>
    public class SqlWhereClause
    {
        /// <summary>
        /// Where clause with parameter placeholders
        /// </summary>
        public string WhereClause { get; set; }

        /// <summary>
        /// parameters to be bound to the where clause
        /// </summary>
        public IEnumerable<object> Parameters { get; set; }
    }
}
