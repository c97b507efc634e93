#region

using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Interface for data classes which transport data about saved search criteria.
    /// </summary>
    public interface ISavedSearchCriteriaData
    {
        /// <summary>
        ///     Primary Key property.
        /// </summary>
        Guid SearchCriteriaId { get; set; }

        string QueryDefinitionKey { get; set; }

        string Name { get; set; }

        ISequoiaQuery SearchCriteriaQuery { get; set; }

        Guid? UserId { get; set; }
    }
}
