/*
 * Turns an agent inventory modification event into an agentInventoryUpdatedEvent XML payload. The
 * shared base mapper deserializes the event first; this class copies the modification time and the
 * identifying fields (shed, arrival port, master prefix and number, house number, split reference,
 * nominated agent) into a nested agentInventoryType.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class AgentInventoryModifiedEventMapper : XmlPublicationServiceEventToApiEventMapperBase<AgentInventoryModifiedEvent>
    {
        protected override string GenerateResponseContentFromXmlMessage(AgentInventoryModifiedEvent businessObject)
        {
            var agentInventoryModifiedEvent = new agentInventoryUpdatedEvent
            {
                modifiedTime = businessObject.ModifiedTime,
                agentInventoryType = new agentInventoryType
                {
                    shed = businessObject.Shed,
                    arrivalPort = businessObject.ArrivalPort,
                    masterAirwayBillPrefix = businessObject.MasterAirwayBillPrefix,
                    masterAirwayBillNumber = businessObject.MasterAirwayBillNumber,
                    houseAirwayBillNumber = businessObject.HouseAirwayBillNumber,
                    splitReferenceNumber = businessObject.SplitReferenceNumber,
                    nominatedAgent = businessObject.NominatedAgent,
                }
            };

            // The shared Utilities serializer produces the string, which the base mapper publishes
            // as message content unless it is empty.
            return Utilities.SerializeObjectToXml(agentInventoryModifiedEvent);
        }
    }
}
