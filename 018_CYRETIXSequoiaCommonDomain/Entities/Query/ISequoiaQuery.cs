using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;

 namespace CYRETIX.Sequoia.Common.Domain.Entities.Query
{
     /// <summary>
     /// Presents the interface for the search query.
     /// </summary>
    public interface ISequoiaQuery
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
         string Name { get; }

        /// <summary>
        /// Gets the query groups.
        /// </summary>
        /// <value>The query groups.</value>
        IEnumerable<IQueryGroup> QueryGroups { get; }

        /// <summary>
        /// Gets or sets the query value. 
        /// </summary>
        /// <value>The query value.</value>
        string QueryValue { get; set; }

        /// <summary>
        /// Gets the hash.
        /// </summary>
        /// <value>The hash.</value>
        string Hash { get; }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </returns>
        bool IsEmpty();
    }
}
