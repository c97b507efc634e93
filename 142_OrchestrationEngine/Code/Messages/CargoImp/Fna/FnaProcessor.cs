/*
 * Handles an inbound FNA EDI message by finding the entity the original outbound message
 * concerned, building a "cimfnaReport" XML document about it, translating the EDI message into
 * that document, sending it to print and updating the message log. ProcessMessage loads the
 * current and original message logs, then tries the shipment path and after it the air waybill
 * path; the first that returns true ends processing. The shipment path loads a business-object
 * Shipment directly. The air waybill path resolves a linked shipment or consolidation through
 * services, updates the FWB status and builds the report from domain entities. The Populate
 * helpers share one XDocument, and a details method must run first because it creates the
 * cimfnaReport root that the other helpers search for.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Printing;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.CargoImp.Fna
{
    using Shipment = CYRETIX.Sequoia.BusinessObjectModel.Shipment;
    public class FnaProcessor
    {
        /// <summary>
        /// Injected collaborators: the factory supplies every service client used here, and the
        /// print controller receives the finished report on both paths.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IPrintRequestController m_PrintRequestController;

        /// <summary>
        /// Only stores the dependencies; nothing is called until ProcessMessage.
        /// </summary>
        public FnaProcessor(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IPrintRequestController printRequestController)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_PrintRequestController = printRequestController;
        }

        [ExceptionShield(ShieldingLevel.AppendCallerContext)]
        public void ProcessMessage(IEdiMessage ediMessage, string gateWay, Guid messageLogId)
        {
            var messageLogManager = new MessageLogManager();
            // The current message log must be a valid business object, or the guard stops
            // processing before any lookup of the original message.
            MessageLog messageLog = messageLogManager.GetMessageLogFromMessageLogId(messageLogId);
            Guard.Check.PropertyIsValidBusinessObject(messageLog, "messageLog");
            string originalMessageIdentifier = ediMessage.Unb.OriginalMessageIdentifier;
            // The original log is found through the UNB original message identifier, and both
            // handlers rely on its EntityId and EntityType.
            MessageLog originalMessageLog = messageLogManager.GetOrginalMessageLogFromIdentifier(originalMessageIdentifier);
        
            // The shipment path is tried first and succeeds whenever the original log's EntityId
            // loads as a Shipment, whatever its EntityType says.
            if (HandleShipment(ediMessage, gateWay, originalMessageLog, messageLogManager, messageLog))
            {
                return;
            }
            if (HandleAirWaybill(ediMessage, gateWay, originalMessageLog, messageLogManager, messageLog))
            {
                return;
            }
            // Reached only when both handlers return false; the log is updated without an entity,
            // with an explanatory note.
            messageLogManager.UpdateMessageLog(messageLog, null, "Could not identify related entity");
        }

        /// <summary>
        /// Returns false unless the original log's EntityType contains "AirWayBill" in any letter
        /// case, there is a linked parent, and that parent has a master air waybill. For example,
        /// an EntityType of "IAirWaybillHeader" passes the check because the comparison ignores
        /// case.
        /// </summary>
        [ExceptionShield(ShieldingLevel.AppendCallerContext)]
        private bool HandleAirWaybill(IEdiMessage ediMessage, 
                                    string gateWay, 
                                    MessageLog originalMessageLog, 
                                    MessageLogManager messageLogManager, 
                                    MessageLog messageLog)
        {
            if (string.IsNullOrEmpty(originalMessageLog.EntityType) 
                                || originalMessageLog.EntityType.IndexOf("AirWayBill", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                return false;
            }

            // EntityId.Value throws InvalidOperationException if the original log has no entity
            // id.
            IEntityIdentifier airWaybillIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(originalMessageLog.EntityId.Value);
            var entityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            // The consolidation link is queried only when no shipment is linked, so a shipment
            // parent takes precedence.
            IEntityIdentifier parentIdentifier = entityLinkingServiceClient.GetShipmentLinkedToAirWaybill(airWaybillIdentifier) 
                                                                ?? entityLinkingServiceClient.GetConsolidationLinkedToAirWaybill(airWaybillIdentifier);
            if (parentIdentifier == null)
            {
                return false;
            }

            // A credential with an empty user id is attached to the transportation client before
            // its calls are made.
            ICredential credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = Guid.Empty;
            var transportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
            transportationServiceClient.Credential = credential;
            // The header is fetched through the parent, not through the original air waybill
            // identifier, and it supplies the routing data for the report.
            IAirWaybillHeader airWaybillHeader = transportationServiceClient.GetMasterAirWaybill(parentIdentifier);
            if (airWaybillHeader == null)
            {
                return false;
            }
            
            // A status lookup with a fixed id and description is written against the original air
            // waybill. This happens before the report is built, so the status stays changed even
            // if a later step throws.
            IFwbStatusLookup fwbStatusLookup = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbStatusLookup>(new Guid("D18DC4F1-FEFD-4498-AACA-EF61A9389386"));
            fwbStatusLookup.Description = "FWB sent with errors";
            transportationServiceClient.UpdateFwbStatus(airWaybillIdentifier, fwbStatusLookup);
            if (!GetAirwaybillFnaReportData(ediMessage, gateWay, originalMessageLog, airWaybillHeader, parentIdentifier))
            {
                return false;
            }

            // The log is tied to the original entity type and the air waybill id, not to the
            // parent shipment or consolidation.
            messageLogManager.UpdateMessageLog(messageLog, originalMessageLog.EntityType, airWaybillIdentifier.Id, "Record Updated");
            return true;
        }

        /// <summary>
        /// Builds the report from the parent, the air waybill routing and the original message,
        /// then translates and prints it. Every path that does not throw returns true.
        /// </summary>
        [ExceptionShield(ShieldingLevel.AppendCallerContext)]
        private bool GetAirwaybillFnaReportData(IEdiMessage ediMessage, 
                                                string gateWay, 
                                                MessageLog originalMessageLog, 
                                                IAirWaybillHeader airWaybillHeader, 
                                                IEntityIdentifier parentIdentifier)
        {
            XDocument xml = new XDocument();
            // typeof(IShipment).Name is "IShipment", and the comparison is ordinal and
            // case-sensitive. Any other parent type is treated as a consolidation.
            if (parentIdentifier.EntityType.Equals(typeof(IShipment).Name))
            {
                IShipmentServiceClient shipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                IShipment shipment = shipmentServiceClient.GetShipment(parentIdentifier.Id);
                PopulateXmlWithShipmentDetails(xml, shipment);
            }
            else
            {
                var consolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                IConsolidation consolidation = consolidationServiceClient.GetConsolidation(parentIdentifier);
                PopulateXmlWithConsolidationDetails(xml, consolidation);
            }
            // These two calls must follow the details step, because both look up the cimfnaReport
            // root that it creates.
            PopulateXmlWithAirWaybillDetails(xml, airWaybillHeader);
            PopulateXmlWithOriginalMessageDetails(xml, originalMessageLog);

            var translator = new TranslateEdiMessage();
            // This translator overload receives no shipment, unlike the one in HandleShipment.
            translator.TranslateMessage(ediMessage, gateWay, xml);
            m_PrintRequestController.SendReportToPrinter(xml.ToString(), "CimfnaReport", airWaybillHeader);

            return true;
        }
        

        /// <summary>
        /// Returns false when the original log is a null business object, has no EntityId, or its
        /// id does not load as a Shipment. Otherwise it builds the report, prints it and logs it
        /// against the shipment.
        /// </summary>
        [ExceptionShield(ShieldingLevel.AppendCallerContext)]
        private bool HandleShipment(IEdiMessage ediMessage, 
                                    string gateWay, 
                                    MessageLog originalMessageLog, 
                                    MessageLogManager messageLogManager, 
                                    MessageLog messageLog)
        {
            Shipment shipment = null;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(originalMessageLog) && originalMessageLog.EntityId.HasValue)
            {
                Guid entityId = originalMessageLog.EntityId.Value;
               
                // A new persistence manager is created for each call. The key pairs the Shipment
                // type with the original entity id.
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                shipment = persistenceManager.GetEntity<Shipment>(new PrimaryKey(typeof(Shipment), entityId));
            }
            if (BusinessObjectFunctions.IsBusinessObjectNull(shipment))
            {
                return false;
            }

            var translator = new TranslateEdiMessage();
            var xml = new XDocument();
            // The Shipment argument resolves to the business-object overload below, not the
            // IShipment one.
            PopulateXmlWithShipmentDetails(xml, shipment);
            PopulateXmlWithOriginalMessageDetails(xml, originalMessageLog);
            // The translator receives the shipment as well as the XML, so it can draw on shipment
            // data.
            translator.TranslateMessage(ediMessage, gateWay, shipment, xml);
            m_PrintRequestController.SendReportToPrinter(xml.ToString(), "CimfnaReport", shipment);
            messageLogManager.UpdateMessageLog(messageLog, shipment, "Record Updated");

            return true;
        }

        /// <summary>
        /// Fills in routing data after the parent details exist. A missing flight element is added
        /// directly under cimfnaReport, and an empty one is filled in; a non-empty flight from the
        /// shipment details is kept. For example, the consolidation details have no flight, so
        /// RequestedFlight1 is added.
        /// </summary>
        private void PopulateXmlWithAirWaybillDetails(XDocument document, IAirWaybillHeader airWaybillHeader)
        {
            // DefaultIfEmpty(null) followed by FirstOrDefault gives the same result as
            // FirstOrDefault alone: the first cimfnaReport element, or null.
            var fnaReportData = document.Descendants().Where(element => element.Name.LocalName == "cimfnaReport").DefaultIfEmpty(null).FirstOrDefault();
            var flightElement = GetElement(document, "flight");
            if (flightElement == null)
            {
                fnaReportData.Add(new XElement("flight", airWaybillHeader.Routing.RequestedFlight1));
            }
            else if (string.IsNullOrEmpty(flightElement.Value))
            {
                flightElement.Value = airWaybillHeader.Routing.RequestedFlight1;
            }

            // The first "reference" descendant is the one inside shipmentDetails or
            // consolidationDetails, so the parent's reference is always overwritten with the
            // routing reference number.
            var referenceElement = GetElement(document, "reference");
            if (referenceElement == null)
            {
                fnaReportData.Add(new XElement("reference", airWaybillHeader.Routing.ReferenceNumber));
            }
            else
            {
                referenceElement.Value = airWaybillHeader.Routing.ReferenceNumber;
            }
        }

        /// <summary>
        /// Searches all descendants in document order, matching on local name so that namespaces
        /// are ignored, and returns the first match or null.
        /// </summary>
        private static XElement GetElement(XContainer parentXml, string elementName)
        {
            return parentXml.Descendants().Where(element => element.Name.LocalName == elementName).FirstOrDefault();
        }

        /// <summary>
        /// Does nothing when the document has no cimfnaReport root. Otherwise it appends an
        /// originalMessage element holding the upper-cased message type and the message date.
        /// </summary>
        private void PopulateXmlWithOriginalMessageDetails(XDocument xml, MessageLog originalMessageLog)
        {
            var cimfnaReportElement = xml.Descendants().Where(element => element.Name.LocalName == "cimfnaReport").DefaultIfEmpty(null).FirstOrDefault();
            if (cimfnaReportElement == null)
            {
                return;
            }
            var originalMessageElement = new XElement("originalMessage");
            // A null or empty message type becomes an empty element instead of throwing on
            // ToUpper.
            var messageTypeElement = new XElement("messageType", string.IsNullOrEmpty(originalMessageLog.MessageType) ? string.Empty : originalMessageLog.MessageType.ToUpper());
            // SentDateTime is preferred and CreatedDateTime is the fallback. In .NET custom format
            // strings "/" and ":" are culture date and time separators, so the output can vary
            // with the current culture.
            var messageDateElement = new XElement("messageDate", originalMessageLog.SentDateTime == null ? originalMessageLog.CreatedDateTime.ToString("dd/MM/yyyy HH:mm:ss") : originalMessageLog.SentDateTime.Value.ToString("dd/MM/yyyy HH:mm:ss"));
            originalMessageElement.Add(messageTypeElement);
            originalMessageElement.Add(messageDateElement);
            cimfnaReportElement.Add(originalMessageElement);
        }

        /// <summary>
        /// Creates the cimfnaReport root and adds it to the document. An XDocument allows only one
        /// root element, so only one details method can run per document.
        /// </summary>
        private void PopulateXmlWithConsolidationDetails(XDocument document, IConsolidation consolidation)
        {
            var cimfnaReportElement = new XElement("cimfnaReport");
            var consolidationDetailsElement = new XElement("consolidationDetails");

            // The Guid is written in upper case, for example "ab12…" becomes "AB12…".
            var consolidationIdElement = new XElement("consolidationId", consolidation.Id.ToString().ToUpper());
        
            var consolidationReferenceElement = new XElement("reference", consolidation.ConsolidationReference);

            // The master document is written alone, or as master " / " house when a house document
            // exists: "M1" with house "H1" gives "M1 / H1".
            var airWaybillElementValue = new StringBuilder();
            airWaybillElementValue.Append(consolidation.MasterDocument);
            if (!string.IsNullOrEmpty(consolidation.HouseDocument))
            {
                airWaybillElementValue.Append(" / ");
                airWaybillElementValue.Append(consolidation.HouseDocument);
            }
            var airwayBillElement = new XElement("airwaybill", airWaybillElementValue.ToString());
            
            // The carrier is written as code, " - " and name, so both AirCarrier and its fields
            // must be present.
            var carrierElement = new XElement("carrier", string.Format("{0} - {1}", consolidation.AirCarrier.Code, consolidation.AirCarrier.Name));
            
            var originElement = new XElement("origin", consolidation.OriginUnLocation.IataPortCode);
            var destinationElement = new XElement("destination", consolidation.DestinationUnLocation.IataPortCode);

            var masterUcrElement = new XElement("masterUcr", consolidation.MasterUcr);

            consolidationDetailsElement.Add(consolidationIdElement);
            consolidationDetailsElement.Add(consolidationReferenceElement);
            consolidationDetailsElement.Add(airwayBillElement);
            consolidationDetailsElement.Add(carrierElement);
            consolidationDetailsElement.Add(originElement);
            consolidationDetailsElement.Add(destinationElement);
            consolidationDetailsElement.Add(masterUcrElement);
            cimfnaReportElement.Add(consolidationDetailsElement);
            document.Add(cimfnaReportElement);
        }

        /// <summary>
        /// Builds shipment details from the domain IShipment used on the air waybill path. Unlike
        /// the consolidation form, it includes a flight element.
        /// </summary>
        private void PopulateXmlWithShipmentDetails(XDocument document, IShipment shipment)
        {
            var cimfnaReportElement = new XElement("cimfnaReport");
            var shipmentDetailsElement = new XElement("shipmentDetails");
            
            var shipmentIdElement = new XElement("shipmentId", shipment.Id.ToString().ToUpper());
        
            var shipmentReferenceElement = new XElement("reference", shipment.ShipmentReference);

            var airWaybillElementValue = new StringBuilder();
            airWaybillElementValue.Append(shipment.Master);
            if (!string.IsNullOrEmpty(shipment.House))
            {
                airWaybillElementValue.Append(" / ");
                airWaybillElementValue.Append(shipment.House);
            }
            var airwayBillElement = new XElement("airwaybill", airWaybillElementValue.ToString());
            
            var carrierElement = new XElement("carrier", string.Format("{0} - {1}", shipment.AirCarrier.Code, shipment.AirCarrier.Name));
            var flightElementValue = new StringBuilder();
            // The flight is the trimmed flight number, followed by " - " and the shipment date in
            // the current culture's short date format when a date exists. A shipment date with no
            // flight number still gives an empty flight element, which
            // PopulateXmlWithAirWaybillDetails may later fill.
            if (!string.IsNullOrEmpty(shipment.FlightNumber))
            {
                flightElementValue.Append(shipment.FlightNumber.Trim());
                if (shipment.ShipmentDate != null)
                {
                    flightElementValue.Append(" - ");
                    flightElementValue.Append(((DateTime)shipment.ShipmentDate).ToShortDateString());
                }
            }
            var flightElement = new XElement("flight", flightElementValue.ToString());
            
            var originElement = new XElement("origin", shipment.Origin.IataPortCode);
            var destinationElement = new XElement("destination", shipment.Destination.IataPortCode);

            var masterUcrElement = new XElement("masterUcr", shipment.MasterUcr);

            shipmentDetailsElement.Add(shipmentIdElement);
            shipmentDetailsElement.Add(shipmentReferenceElement);
            shipmentDetailsElement.Add(airwayBillElement);
            shipmentDetailsElement.Add(carrierElement);
            shipmentDetailsElement.Add(flightElement);
            shipmentDetailsElement.Add(originElement);
            shipmentDetailsElement.Add(destinationElement);
            shipmentDetailsElement.Add(masterUcrElement);
            cimfnaReportElement.Add(shipmentDetailsElement);
            document.Add(cimfnaReportElement);
        }

        /// <summary>
        /// Same layout as the IShipment overload, but for the business-object Shipment loaded in
        /// HandleShipment. Its id comes from ShipmentID.
        /// </summary>
        private void PopulateXmlWithShipmentDetails(XDocument document, CYRETIX.Sequoia.BusinessObjectModel.Shipment shipment)
        {
            var cimfnaReportElement = new XElement("cimfnaReport");
            var shipmentDetailsElement = new XElement("shipmentDetails");
            
            var shipmentIdElement = new XElement("shipmentId", shipment.ShipmentID.ToString().ToUpper());
        
            var shipmentReferenceElement = new XElement("reference", shipment.ShipmentReference);

            var airWaybillElementValue = new StringBuilder();
            airWaybillElementValue.Append(shipment.Master);
            if (!string.IsNullOrEmpty(shipment.House))
            {
                airWaybillElementValue.Append(" / ");
                airWaybillElementValue.Append(shipment.House);
            }
            var airwayBillElement = new XElement("airwaybill", airWaybillElementValue.ToString());
            
            var carrierElement = new XElement("carrier", string.Format("{0} - {1}", shipment.AirCarrier.Code, shipment.AirCarrier.Name));
            var flightElementValue = new StringBuilder();
            // The flight is built by the same rule as the IShipment overload, so an empty flight
            // number leaves the element empty even when a date is set.
            if (!string.IsNullOrEmpty(shipment.FlightNumber))
            {
                flightElementValue.Append(shipment.FlightNumber.Trim());
                if (shipment.ShipmentDate != null)
                {
                    flightElementValue.Append(" - ");
                    flightElementValue.Append(((DateTime)shipment.ShipmentDate).ToShortDateString());
                }
            }
            var flightElement = new XElement("flight", flightElementValue.ToString());
            
            // Origin and destination are written as IATA port codes, so both locations must be
            // loaded on the shipment.
            var originElement = new XElement("origin", shipment.Origin.IataPortCode);
            var destinationElement = new XElement("destination", shipment.Destination.IataPortCode);

            var masterUcrElement = new XElement("masterUcr", shipment.MasterUcr);

            shipmentDetailsElement.Add(shipmentIdElement);
            shipmentDetailsElement.Add(shipmentReferenceElement);
            shipmentDetailsElement.Add(airwayBillElement);
            shipmentDetailsElement.Add(carrierElement);
            shipmentDetailsElement.Add(flightElement);
            shipmentDetailsElement.Add(originElement);
            shipmentDetailsElement.Add(destinationElement);
            shipmentDetailsElement.Add(masterUcrElement);
            cimfnaReportElement.Add(shipmentDetailsElement);
            document.Add(cimfnaReportElement);
        }
    }
}
