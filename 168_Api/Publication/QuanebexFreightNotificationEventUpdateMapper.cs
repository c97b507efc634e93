/*
 * Maps a freight status event to the XML body of a freight status notification. Shed, port, air
 * waybill parts, split reference and status are copied across, the time is always marked present,
 * and an external reference is added only when it is non-empty. Serialization goes through a
 * static helper rather than an XmlSerialization instance, and failures are logged and rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class QuanebexFreightNotificationEventUpdateMapper :
        XmlPublicationServiceEventToApiEventMapperBase<FreightStatusNotificationEvent>
    {
	    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		protected override string GenerateResponseContentFromXmlMessage(
            FreightStatusNotificationEvent businessObject)
        {
            try
            {
                // shedLocation takes the event's ArrivalPort value. timeSpecified is set
                // unconditionally, so the time counts as present whatever its value.
                var quanebexFreightStatusNotification = new quanebexFreightStatusNotification
                                                        {
                                                            shedCode = businessObject.Shed,
                                                            shedLocation = businessObject.ArrivalPort,
                                                            airwaybillPrefix = businessObject.MasterAirwayBillPrefix,
                                                            airwaybillMaster = businessObject.MasterAirwayBillNumber,
                                                            airwaybillHouse = businessObject.HouseAirwayBillNumber,
                                                            splitRef = businessObject.SplitReferenceNumber,
                                                            status = businessObject.Status,
                                                            statusText = businessObject.StatusText,
                                                            time = businessObject.Time,
                                                            timeSpecified = true
                                                        };

                // Null and empty strings are both skipped, which leaves externalReference as the
                // generated object initialised it.
                if (!string.IsNullOrEmpty(businessObject.ExternalReference))
                {
                    quanebexFreightStatusNotification.externalReference = businessObject.ExternalReference;
                }

                return CYRETIX.Common.Utilities.SerializeObjectToXml(quanebexFreightStatusNotification);
            }
            catch (Exception e)
            {
                // Logging happens before the rethrow, so the caller receives the same exception.
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", e));
                throw;
            }                        
        }
    }
}
