using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Reporting
{
    /// <summary>
    /// Specifies the interface for the saved search criteria table.
    /// </summary>
    public interface ISavedSearchCriteria : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the query definition key.
        /// </summary>
        /// <value>
        /// The query definition key.
        /// </value>
        string QueryDefinitionKey { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the search criteria query.
        /// </summary>
        /// <value>
        /// The search criteria query.
        /// </value>
        Query.ISequoiaQuery SearchCriteriaQuery { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>
        /// The user id.
        /// </value>
        Guid? UserId { get; set; }
    }
}
