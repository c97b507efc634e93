namespace CYRETIX.Sequoia.Common.Domain.Entities.Query
{
    /// <summary>
    /// The interface for search criteria.
    /// </summary>
    public interface ISearchCriteria :ISequoiaEntity,IUniqueIdentifier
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
        ISequoiaQuery SearchCriteriaQuery { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this criteria is user criteria. This means it is a 
        /// set of search criteria that is stored in the database for the logged on users uses to
        /// manage based on the definition key.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [is user criteria]; otherwise, <c>false</c>.
        /// </value>
        bool IsUserCriteria { get; set; }
    }
}
