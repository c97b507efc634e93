/*
 * Returns one page of agent inventory summaries for a query. The caller passes an empty key first,
 * then a key built from the last record, and stops when a page is empty.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventorySummary;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.TorroVik.ServiceFacades
{
    public interface IAgentInventoryServiceFacade
    {
        IList<IAgentInventorySummary> GetAgentInventories(ISequoiaQuery query, string lastRetrievedKey);
    }
}
