using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Query Repository.
    /// </summary>
    [Serializable]
    public sealed class QueryRepository : QueryRepositoryDataRow
    {
        #region Constructors

        private QueryRepository()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="QueryRepository" />.
        /// </summary>
        public QueryRepository(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion
    }
}
