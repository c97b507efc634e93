using System;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;

namespace CYRETIX.Sequoia.Client.TorroVik.Services
{
    public interface IQueryInventoryService
    {
        /// <summary>
        /// Asyncronously sends an inventory query.
        /// </summary>
        /// <remarks>
        /// This method does not retain ownership of the action.
        /// </remarks>
        /// <param name="query">The query to be executed.</param>
        /// <param name="action">The action to be executed after the query response is received.</param>
        void DispatchQuery(InventoryQuery query, Action<InventoryQueryResponse> action);
    }
}
