/*
 * Builds the XML body for an air transport message acknowledgement event. It copies the waybill
 * numbers, status time, originating message and description from the event into an
 * airTransportResponse, converts the processing indicator text to its enum, and serialises the
 * result. Any failure is logged and rethrown to the caller, including an unrecognised indicator.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    internal class AirTransportMessageAcknowedgementEventToXml : XmlPublicationServiceEventToApiEventMapperBase
        <AirTransportMessageAcknowledgementEvent>
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            MethodBase.GetCurrentMethod().DeclaringType);

        #region Overrides of XmlPublicationServiceEventToApiEventMapperBase<AirTransportMessageAcknowledgementEvent>

        protected override string GenerateResponseContentFromXmlMessage(
            AirTransportMessageAcknowledgementEvent businessObject)
        {
            string xmlResponse;
            var xmlSerializer = new XmlSerialization();

            try
            {
                var airTransportMessageResponse = new airTransportResponse
                    {
                        masterAirWaybill = businessObject.MasterAirWaybillNumber,
                        houseAirWaybill = businessObject.HouseAirWaybillNumber,
                        statusDateTime = businessObject.StatusDateTime,
                        originatingMessage = businessObject.OriginatingMessage,
                        messageTextDescription = businessObject.MessageTextDescription,
                        processingIndicator = DetermineProcessingIndicator(
                            businessObject.ProcessingIndicator)
                    };

                xmlResponse = xmlSerializer.SerializeObjectToXml(airTransportMessageResponse);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", ex));
                // The bare throw keeps the original stack trace after logging, so the caller still
                // sees the exception as it was raised.
                throw;
            }

            return xmlResponse;
        }

        #endregion

        /// <summary>
        /// Maps the indicator text to the XSD enum by exact, case-sensitive match.
        /// "Acknowledgement" and "Error" are the only accepted values, so "acknowledgement" or null
        /// falls to the default and throws an ArgumentException, which the caller above logs and
        /// rethrows.
        /// </summary>
        private airTransportResponseProcessingIndicator DetermineProcessingIndicator(string messageType)
        {
            switch (messageType)
            {
                case "Acknowledgement":
                    return airTransportResponseProcessingIndicator.Acknowledgement;

                case "Error":
                    return airTransportResponseProcessingIndicator.Error;

                default:
                    throw new ArgumentException("Unable to determine processing indicator");
            }
        }
    }
}
