/*
 * Converts an inter-shed removal notification payload into its XML form. String fields are copied
 * straight across, optional values are set only when present, and the object is then serialised.
 * Cast and other failures are logged and rethrown.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class InterShedRemovalNotificationToXmlMapper : XmlPublicationServiceEventToApiEventMapperBase
        <InterShedRemovalNotificationEventPayload>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        #region Overrides of XmlPublicationServiceEventToApiEventMapperBase<InterShedRemovalNotificationEventPayload>

        protected override string GenerateResponseContentFromXmlMessage(
            InterShedRemovalNotificationEventPayload payload)
        {
            string response;
            try
            {
                var request = new interShedRemovalNotification
                {
                    agentReference = payload.AgentReference,
                    airCarrierCode = payload.AirCarrierCode,
                    airWaybillHouse = payload.AirWaybillHouse,
                    airWaybillMaster = payload.AirWaybillMaster,
                    airWaybillPrefix = payload.AirWaybillPrefix,
                    airWaybillSplitReference = payload.AirWaybillSplitReference,
                    destination = payload.Destination,
                    flightNumber = payload.FlightNumber,
                    goodsDescription = payload.GoodsDescription,
                    nominatedAgent = payload.NominatedAgent,
                    origin = payload.Origin,
                    recipientShed = payload.RecipientShed,
                    recipientShedLocation = payload.RecipientShedLocation,
                    shipmentDescriptionCode = payload.ShipmentDescriptionCode,
                    senderShed = payload.SenderShed,
                    senderShedLocation = payload.SenderShedLocation
                };

                // The external reference stays unset when it is null or empty, rather than
                // carrying an empty string.
                if (!string.IsNullOrEmpty(payload.ExternalReference))
                {
                    request.externalReference = payload.ExternalReference;
                }

                var flightDate = payload.FlightDate;
                // Setting flightDateSpecified alongside the value follows the XmlSerializer
                // convention: while the Specified flag is false the element is left out, so a
                // missing date produces no flightDate element rather than the type's default
                // value.
                if (flightDate.HasValue)
                {
                    request.flightDateSpecified = true;
                    request.flightDate = flightDate.Value;
                }

                var grossWeight = payload.GrossWeight;
                if (grossWeight.HasValue)
                {
                    request.grossWeightSpecified = true;
                    // The decimal weight is narrowed to float for the XSD type, which can round
                    // it; for example, 12.345678901m becomes about 12.345679f.
                    request.grossWeight = Convert.ToSingle(grossWeight.Value);
                }

                var numberOfPieces = payload.NumberOfPieces;
                if (numberOfPieces.HasValue)
                {
                    // Pieces are written as a string, and ToString on the nullable gives the plain
                    // number, so 5 becomes "5".
                    request.numberOfPieces = numberOfPieces.ToString();
                }

                response = new XmlSerialization().SerializeObjectToXml(request);
            }
            catch (InvalidCastException expr)
            {
                Logger.Error(
                    x =>
                        x.Message(
                            "Unable to cast event payload value:{0} of type 'decimal' to XSD object type 'float'", payload.GrossWeight).
                            Exception(expr));
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", ex));
                throw;
            }

            return response;
        }

        #endregion
    }
}
