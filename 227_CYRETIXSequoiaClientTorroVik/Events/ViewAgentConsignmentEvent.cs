/*
 * Another AgentInventory-payload CompositeEvent, distinguished from its siblings only by its type.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.Events
{
    public class ViewAgentConsignmentEvent : CompositeEvent<AgentInventory>
    {
    }
}
