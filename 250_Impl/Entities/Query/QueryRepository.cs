using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;


namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Query
{
    /// <summary>
    /// Implements <see cref="IQueryRepository"/>
    /// </summary>
    public class QueryRepository : IQueryRepository
    {
        #region IQueryRepository Members

        public string DisplayName { get; set; }
        public string FieldName { get; set; }
        public IList<string> QueryOperatorNames{ get; set; }
        #endregion

        #region Implementation of ISequoiaEntity

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public ISequoiaEntity Parent { get; set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryRepository"/> class.
        /// </summary>
        public QueryRepository()
        {
            QueryOperatorNames = new List<string>();
        }
    }
}
