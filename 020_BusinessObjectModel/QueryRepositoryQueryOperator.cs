using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Associates a query repository to the operations it supports.
    /// </summary>
    [Serializable]
    public sealed class QueryRepositoryQueryOperator : QueryRepositoryQueryOperatorDataRow
    {
        #region Constructors

        private QueryRepositoryQueryOperator()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="QueryRepositoryQueryOperator" />.
        /// </summary>
        public QueryRepositoryQueryOperator(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion
    }
}
