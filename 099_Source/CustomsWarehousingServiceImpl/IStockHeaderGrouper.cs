using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// Groups a request of removals into a collection of removals that share the same information for header level information
    /// </summary>
    public interface IStockHeaderGrouper
    {
        /// <summary>
        /// Takes an request, and groups that data up into a set of results for processing.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        IList<IStockRemovalDeclarationBuilderData> GroupRemovals(AddToQueueRequest request);

    }
}
