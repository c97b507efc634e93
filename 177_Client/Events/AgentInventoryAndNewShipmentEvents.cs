// Written for the build: events the client modules pass each other that no file of the commit declares. OpenAgentInventoryEvent
// opens an agent inventory record in the CCS-UK (TorroVik, 227) module's viewer (published by its lists and by 221's inventory
// task); NewShipmentEvent asks the module that owns a job's type to create a shipment for it (subscribed by 227's and 010's module
// controllers); ArrivePreArrivalRoadDeclarationsEvent asks for the pre-arrival road declarations of a shipment to be arrived
// (published by 227's road import lists).
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class OpenAgentInventoryEvent : CompositeEvent<AgentInventory>
    {
    }

    public class NewShipmentEvent : CompositeEvent<JobHeader>
    {
    }

    public class ArrivePreArrivalRoadDeclarationsEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
