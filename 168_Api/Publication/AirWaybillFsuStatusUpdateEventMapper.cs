/*
 * Converts an air waybill FSU status update event into an airWaybillFsuStatusUpdate XML payload.
 * It copies the master air waybill number and the status time, and turns the status details
 * collection into the array the contract type holds. Failures are logged and rethrown, so the base
 * mapper's MapToApiEvent also fails instead of publishing.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class AirWaybillFsuStatusUpdateEventMapper : XmlPublicationServiceEventToApiEventMapperBase<AirWaybillFsuStatusUpdateEvent>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(AirWaybillFsuStatusUpdateEvent businessObject)
        {
            try
            {
                var airWaybillFsuStatusUpdate = new airWaybillFsuStatusUpdate
                {
                    masterAirWaybillNumber = businessObject.MasterAirWaybillNumber,
                    statusDateTime = businessObject.StatusDateTime,
                    statusDetails = businessObject.StatusDetails.ToArray(),
                };

                var xmlSerializer = new XmlSerialization();
                return xmlSerializer.SerializeObjectToXml(airWaybillFsuStatusUpdate);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", ex));
                // A bare throw preserves the stack trace for the base mapper's own error handling.
                throw;
            }
        }
    }
}
