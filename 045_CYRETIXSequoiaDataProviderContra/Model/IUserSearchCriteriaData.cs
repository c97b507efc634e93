using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport data about a search criteria saved by a user
    /// </summary>
    public interface IUserSearchCriteriaData
    {
           
        /// <summary>
        /// The name of the search criteria stored by the user
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The search criteria to be transported
        /// </summary>
        ISequoiaQuery SearchCriteria { get; set; }
    }
}
