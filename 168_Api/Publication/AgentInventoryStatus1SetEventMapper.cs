/*
 * Builds the XML notification published when status 1 is set on an agent inventory item. The base
 * mapper deserializes the incoming event and calls GenerateResponseContentFromXmlMessage. That
 * method wraps the identifying fields in an identifier element, sets the optional status timestamp
 * and serializes the result with XmlSerialization. Any exception is logged here and rethrown to
 * the base mapper, which logs it again.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class AgentInventoryStatus1SetEventMapper : XmlPublicationServiceEventToApiEventMapperBase<AgentInventoryStatus1SetEvent>
    {
        /// <summary>
        /// One logger is shared by all instances, named after this class through reflection on the
        /// declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(AgentInventoryStatus1SetEvent businessObject)
        {
            try
            {
                var agentInventoryStatus1Notification = new agentInventoryStatus1Notification
                {
                    agentInventoryIdentifier = new agentInventoryStatus1NotificationAgentInventoryIdentifier
                    {
                        agentInventoryIdentity = new agentInventoryType
                        {
                            arrivalPort = businessObject.ArrivalPort,
                            shed = businessObject.Shed,
                            nominatedAgent = businessObject.NominatedAgent,
                            masterAirwayBillPrefix = businessObject.MasterAirwayBillPrefix,
                            masterAirwayBillNumber = businessObject.MasterAirwayBillNumber,
                            houseAirwayBillNumber = businessObject.HouseAirwayBillNumber,
                            splitReferenceNumber = businessObject.SplitReferenceNumber,
                        }
                    },
                    status1DateTimeSpecified = businessObject.Status1DateTime.HasValue,
                };

                if (businessObject.Status1DateTime.HasValue)
                {
                    agentInventoryStatus1Notification.status1DateTime = businessObject.Status1DateTime.Value;
                }

                var xmlSerializer = new XmlSerialization();
                return xmlSerializer.SerializeObjectToXml(agentInventoryStatus1Notification);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", e));
                // A bare throw keeps the original stack trace for the base mapper.
                throw;
            }
        }
    }
}
