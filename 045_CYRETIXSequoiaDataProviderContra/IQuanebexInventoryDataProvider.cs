using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Defines operations that are provided by a data provider that can retrieve data for QUANEBEX inventory.
    /// </summary>
    public interface IQuanebexInventoryDataProvider
    {
        /// <summary>
        /// Gets a list of Quanebex Inventory records by the specified query
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        IList<IQuanebexInventorySummary> GetQuanebexInventorySummary(ISequoiaQuery query, string key);
    }
}
