using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria
{
    /// <summary>
    /// Defines the interface for a query line.
    /// </summary>
    public interface IQueryLine
    {
        /// <summary>
        /// Gets the operator.
        /// </summary>
        /// <value>
        /// The operator.
        /// </value>
        ComparisonOperator Operator { get; }

        /// <summary>
        /// Gets the name of the query field.
        /// </summary>
        /// <value>
        /// The name of the query field.
        /// </value>
        string QueryField { get; }

        /// <summary>
        /// Gets the query operator.
        /// </summary>
        /// <value>
        /// The query operator.
        /// </value>
        QueryOperator LineOperator { get; }

        /// <summary>
        /// Gets the match arguments.
        /// </summary>
        /// <value>
        /// The match arguments.
        /// </value>
        IEnumerable<object> MatchArguments { get; }

        /// <summary>
        /// Gets the hash.
        /// </summary>
        /// <value>
        /// The hash.
        /// </value>
        string Hash { get; }
    }
}
