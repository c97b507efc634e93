/*
 * Contract for creating a removal of the given type, Tsr or Iar, for an agent inventory record.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.TorroVik.Controllers
{
    public interface IRemovalController
    {
        void DoRemoval(RemovalType typeToCreate, AgentInventory agentInventoryRecord);
    }

    public enum RemovalType
    {
        Tsr,
        Iar
    }
}
