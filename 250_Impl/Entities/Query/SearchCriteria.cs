using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Query
{
    /// <summary>
    /// Implements <see cref="ISearchCriteria"/>
    /// </summary>
    public class SearchCriteria : ISearchCriteria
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

        #region Implementation of ISearchCriteria

        /// <summary>
        /// Gets or sets the query definition key.
        /// </summary> 
        /// <value>The query definition key.</value>
        public string QueryDefinitionKey { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the search criteria query.
        /// </summary>
        /// <value>The search criteria query.</value>
        public ISequoiaQuery SearchCriteriaQuery { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is user criteria.
        /// </summary>
        /// <value><c>true</c> if this instance is user criteria; otherwise, <c>false</c>.</value>
        public bool IsUserCriteria { get; set; }
        
        #endregion
    }
}
