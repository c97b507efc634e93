/*
 * Contract for deleting one agent inventory record.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.TorroVik.Controllers
{
    public interface IDeleteAgentInventoryController
    {
        void DeleteAgentInventory(AgentInventory agentInventory);
    }
}
