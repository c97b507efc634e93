#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The SearchCriteria Data Transfer Object interface.
    /// </summary>
    public interface ISearchCriteriaData
    {
        /// <summary>
        ///     Gets or sets the id.
        /// </summary>
        Guid SearchCriteriaId { get; set; }

        /// <summary>
        ///     Identifies the QueryDefinition a User has created a set of saved search criteria for.
        /// </summary>
        string QueryDefinitionKey { get; set; }

        /// <summary>
        ///     The key to the User who created this search criteria.
        /// </summary>
        Nullable<Guid> UserId { get; set; }

        /// <summary>
        ///     Gets or sets the Name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     The SearchCriteria for the search, serialized using the JQQ Json serializer.
        /// </summary>
        string SearchCriteria { get; set; }
    }
}
