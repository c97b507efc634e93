/*
 * Produces the response content for the XML mapper base by copying a
 * FreightStatusNotificationEvent's agent inventory identity, time, status and optional external
 * reference into a freightStatusNotification and serializing it to XML.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class FreightNotificationEventUpdateMapper : XmlPublicationServiceEventToApiEventMapperBase<FreightStatusNotificationEvent>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(FreightStatusNotificationEvent businessObject)
        {
            try
            {
                // timeSpecified is set to true so that the XML serializer's Specified convention
                // writes the time element.
                var output = new freightStatusNotification
                {
                    agentInventoryIdentifier = new freightStatusNotificationAgentInventoryIdentifier { agentInventoryIdentity = new agentInventoryType { arrivalPort = businessObject.ArrivalPort, shed = businessObject.Shed, nominatedAgent = businessObject.NominatedAgent, masterAirwayBillPrefix = businessObject.MasterAirwayBillPrefix, masterAirwayBillNumber = businessObject.MasterAirwayBillNumber, houseAirwayBillNumber = businessObject.HouseAirwayBillNumber, splitReferenceNumber = businessObject.SplitReferenceNumber } },
                    time = businessObject.Time,
                    timeSpecified = true,
                    status = businessObject.Status,
                    statusText = businessObject.StatusText
                };

                // A null or empty external reference is not assigned, so externalReference keeps
                // its default.
                if (!string.IsNullOrEmpty(businessObject.ExternalReference))
                {
                    output.externalReference = businessObject.ExternalReference;
                }

                return output.SerializeObjectToXml();
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with throw; so the caller gets the original
                // stack trace.
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", ex));
                throw;
            }
        }
    }
}
