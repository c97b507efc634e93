using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Queryable Operator.
    /// </summary>
    [Serializable]
    public sealed class QueryOperator : QueryOperatorDataRow
    {
        #region Constructors

        private QueryOperator()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="QueryOperator" />.
        /// </summary>
        public QueryOperator(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion
    }
}
