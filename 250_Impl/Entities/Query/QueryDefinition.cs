using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Query
{
    /// <summary>
    /// Implements <see cref="IQueryDefinition"/>
    /// </summary>
    public class QueryDefinition : IQueryDefinition
    {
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

        #region Implementation of IQueryDefinition

        /// <summary>
        /// The definition name
        /// </summary>
        public string DefinitionName { get; set; }

        /// <summary>
        /// Gets or sets the query repositories.
        /// </summary>
        /// <value>The query repositories.</value>
        public IList<IQueryRepository> QueryRepositories { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueryDefinition"/> class.
        /// </summary>
        public QueryDefinition()
        {
            QueryRepositories = new List<IQueryRepository>();
        }
        #endregion
    }
}
