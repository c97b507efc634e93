using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria
{
    /// <summary>
    /// Defines the interface for a query group.
    /// </summary>
    public interface IQueryGroup
    {
        /// <summary>
        /// Gets or sets the group query operator.
        /// </summary>
        /// <value>
        /// The group operator.
        /// </value>
        QueryOperator GroupOperator { get; set; }

        /// <summary>
        /// Gets the query lines.
        /// </summary>
        /// <value>
        /// The query lines.
        /// </value>
        IEnumerable<IQueryLine> QueryLines { get; }

        /// <summary>
        /// Gets the hash.
        /// </summary>
        /// <value>
        /// The hash.
        /// </value>
        string Hash { get; }
    }
}
