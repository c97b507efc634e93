/*
 * Serialises a movement status notification event into an NctsStatus XML body holding the local
 * reference number, movement reference number and status, copied straight from the event. Any
 * failure while building or serialising is logged and rethrown, so callers see the original
 * exception.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class NctsMovementStatusChangedEventMapper
        : XmlPublicationServiceEventToApiEventMapperBase<MovementStatusNotificationEvent>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(MovementStatusNotificationEvent businessObject)
        {
            string xmlResponse;
            // The serializer is created before the try, so the logging handler covers only
            // building and serialising the status.
            var xmlSerializer = new XmlSerialization();

            try
            {
                var nctsStatus = new NctsStatus
                    {
                        localReferenceNumber = businessObject.LocalReferenceNumber,
                        movementReferenceNumber = businessObject.MovementReferenceNumber,
                        status = businessObject.Status
                    };

                xmlResponse = xmlSerializer.SerializeObjectToXml(nctsStatus);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", ex));
                throw;
            }

            return xmlResponse;
        }
    }
}
