/*
 * Turns an inventory status 1 event into notification XML. It copies the air waybill, shed, agent
 * and port fields, converts the expected piece count to text, and carries the status 1 time only
 * when present. Errors are logged and rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
	public class QuanebexInventoryStatus1SetEventMapper :
		XmlPublicationServiceEventToApiEventMapperBase<QuanebexInventoryStatus1SetEvent>
	{
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		protected override string GenerateResponseContentFromXmlMessage(
			QuanebexInventoryStatus1SetEvent businessObject)
		{
            try
            {
				// A null piece count becomes an empty string, and otherwise its ToString output is
				// used, so 12 becomes "12". ExternalReference is copied as it is, including null
				// or empty values.
				var quanebexInventoryStatus1Notification = new quanebexInventoryStatus1Notification
				{
				    arrivalPort = businessObject.ArrivalPort,
					houseAirwayBillNumber = businessObject.HouseAirwayBillNumber,
					masterAirwayBillNumber = businessObject.MasterAirwayBillNumber,
					masterAirwayBillPrefix = businessObject.MasterAirwayBillPrefix,
					nominatedAgent = businessObject.NominatedAgent,
					shed = businessObject.Shed,
					splitReferenceNumber = businessObject.SplitReferenceNumber,
                    piecesExpected = businessObject.PiecesExpected == null ? string.Empty : businessObject.PiecesExpected.ToString(),
					externalReference = businessObject.ExternalReference
				};

				if (businessObject.Status1DateTime.HasValue)
				{
					quanebexInventoryStatus1Notification.status1DateTime = businessObject.Status1DateTime.Value;
				}
				// The flag follows HasValue directly, so it is false whenever the time is null,
				// and the time then keeps its default.
				quanebexInventoryStatus1Notification.status1DateTimeSpecified = businessObject.Status1DateTime.HasValue;

                return new XmlSerialization().SerializeObjectToXml(quanebexInventoryStatus1Notification);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected Exception thrown {0}", e)));
                throw;
            }
        }
	}
}
