/*
 * Builds the report section of an XDocument from a parsed CukFsaMessage. The report type is looked
 * up once, at construction, by its name: the prefix plus the message sub type. Populate then picks
 * a path by sub type: "P5" writes the consignment reference, originator and consignment details,
 * and "E0" writes the consignment reference, location and entry number details. Both paths first
 * find or create a single reportType element and append every value to it as a child element with
 * a "value" attribute. Shed and agent names come from the persistence manager created with the
 * translator.
 */
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    #region Usings

    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages.Edifact;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;

    using FensaFen.Persistence;

    #endregion

    /// <summary>
    /// Translates a <see cref="CukFsaMessage"/> to a <see cref="XDocument"/> that represents a Report.
    /// </summary>
    internal class CukFsaReportMessageTranslator
    {
        #region Constants and Fields

        /// <summary>
        /// Joined with the message sub type to form the report type name, so a sub type of "P5"
        /// looks up the name "CUKFSA-P5".
        /// </summary>
        private const string ReportTypePrefix = "CUKFSA-";

        /// <summary>
        /// Resolved once in the constructor; its Code and Name are written to the reportType
        /// element's attributes.
        /// </summary>
        private readonly ReportType m_ReportType;

        private readonly CukFsaMessage m_Message;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The persistence manager must be created before the report type lookup on the last line,
        /// because that lookup goes through it.
        /// </summary>
        public CukFsaReportMessageTranslator(CukFsaMessage message)
        {
            m_PersistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            m_Message = message;
            m_ReportType = m_PersistenceManager.GetEntity<ReportType>(RdbQueryLibrary.GetReportTypeByName(ReportTypePrefix + message.MessageSubType));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Used both for the report type lookup in the constructor and for the later shed and agent
        /// lookups.
        /// </summary>
        private readonly PersistenceManager m_PersistenceManager;


        #endregion

        #region Methods

        /// <summary>
        /// Populates the message changes in the given XDocument.
        /// </summary>
        internal void Populate(XDocument documentToPopulate)
        {
            // The two sub type checks are separate ifs and not an else chain; any other sub type
            // leaves the document unchanged.
            if (m_Message.MessageSubType == "P5")
            {
                this.PopulateFromInterShedRemovalMessage(documentToPopulate);
            }

            if (m_Message.MessageSubType == "E0")
            {
                this.PopulateFromInventoryFailureMessage(documentToPopulate);
            }
        }

        /// <summary>
        /// Writes the reportType attributes first, then appends the consignment, location and entry
        /// details beneath that element.
        /// </summary>
        private void PopulateFromInventoryFailureMessage(XContainer documentToPopulate)
        {
            XElement reportTypeElement = this.PopulateReportTypeElement(documentToPopulate);
            this.PopulateInventoryFailureConsignmentDetails(reportTypeElement);
        }

        /// <summary>
        /// The order of these calls is the order of the child elements in the output.
        /// </summary>
        private void PopulateFromInterShedRemovalMessage(XContainer documentToPopulate)
        {
            XElement reportTypeElement = this.PopulateReportTypeElement(documentToPopulate);

            this.PopulateConsignmentReference(reportTypeElement);
            this.PopulateOriginatorInformation(reportTypeElement);
            this.PopulateConsignmentInformation(reportTypeElement);
        }

        /// <summary>
        /// Returns the element that every later step appends its children to. Calling Populate
        /// twice on the same document reuses that element and appends a second set of children.
        /// </summary>
        private XElement PopulateReportTypeElement(XContainer documentToPopulate)
        {
            // Descendants searches the whole tree, so the first reportType at any depth is taken,
            // not only a direct child.
            XElement reportTypeElement = documentToPopulate.Descendants("reportType").Select(element => element).FirstOrDefault();
            if (reportTypeElement == null)
            {
                reportTypeElement = this.CreateReportTypeElement();
                documentToPopulate.Add(reportTypeElement);
            }
            else
            {
                // An existing element keeps its other content; only its code and name attributes
                // are overwritten or added.
                this.UpdateReportTypeElement(reportTypeElement);    
            }

            return reportTypeElement;
        }

        private XElement CreateReportTypeElement()
        {
            return new XElement("reportType", new XAttribute("code", m_ReportType.Code), new XAttribute("name", m_ReportType.Name));
        }

        /// <summary>
        /// Each attribute is set in place when present and added when absent, so the element ends
        /// up with exactly one code and one name.
        /// </summary>
        private void UpdateReportTypeElement(XElement reportTypeElement)
        {
            var codeAttribute = reportTypeElement.Attribute("code");
            if (codeAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("code", m_ReportType.Code));
            }
            else
            {
                codeAttribute.Value = m_ReportType.Code;
            }

            var nameAttribute = reportTypeElement.Attribute("name");
            if (nameAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("name", m_ReportType.Name));
            }
            else
            {
                nameAttribute.Value = m_ReportType.Name;
            }
        }

        /// <summary>
        /// Unlike the P5 path, the location here is not filtered by inbound transport or by OLD/NEW
        /// document source.
        /// </summary>
        private void PopulateInventoryFailureConsignmentDetails(XElement reportTypeElement)
        {
            this.PopulateConsignmentReference(reportTypeElement);

            // Flattens documents, then their transport details, then the locations, and takes the
            // first one overall, or null if there is none.
            CukFsaLocLocationIdentificationSegment locationDetails = m_Message.DocumentAndMessageDetails.SelectMany(
                        documentDetails => documentDetails.TransportDetail, 
                        (documentDetails, transportDetail) => new { documentDetails, transportDetail })
                    .SelectMany(i => i.transportDetail.LocationDetail, (i, location) => location)
                    .FirstOrDefault();

            // The sub location feeds originShed and the place identification feeds
            // originShedLocation; either is empty when there is no location or the value is
            // missing.
            string entryPointOfUnloading = locationDetails == null || string.IsNullOrEmpty(locationDetails.AirportOfArrival.SubLocationIdentification) ? string.Empty : locationDetails.AirportOfArrival.SubLocationIdentification;

            string shedCode = locationDetails == null || string.IsNullOrEmpty(locationDetails.AirportOfArrival.PlaceOrLocationIdentification) ? string.Empty : locationDetails.AirportOfArrival.PlaceOrLocationIdentification;

            // These use the same element names as the P5 originator details, so both report paths
            // expose the origin shed the same way.
            reportTypeElement.Add(new XElement("originShed", new XAttribute("value", entryPointOfUnloading)));
            reportTypeElement.Add(new XElement("originShedLocation", new XAttribute("value", shedCode)));

            this.PopulateEntryNumberDetails(reportTypeElement);
        }

        private void PopulateEntryNumberDetails(XElement reportTypeElement)
        {
            // Look for reference code ACF for the office of lodgement EPU code.
            CukFsaRffReferenceSegment entryPointReferenceSegment =
                m_Message.DocumentAndMessageDetails.SelectMany(backgroundDocDetail => backgroundDocDetail.StatusOfGoodsDetail.ReferenceDetails, (docDetails, rffSegment) => new { docDetails, rffSegment }).Where(i => i.rffSegment.ReferenceQualifier == "ACF").Select(i => i.rffSegment).DefaultIfEmpty(null).FirstOrDefault();

            // Look for reference code TN for the entry number.
            CukFsaRffReferenceSegment entryNumberSegment =
                m_Message.DocumentAndMessageDetails.SelectMany(backgroundDocDetail => backgroundDocDetail.StatusOfGoodsDetail.ReferenceDetails, (docDetails, rffSegment) => new { docDetails, rffSegment }).Where(i => i.rffSegment.ReferenceQualifier == "TN").Select(i => i.rffSegment).DefaultIfEmpty(null).FirstOrDefault();


            // All three entry elements need both reference segments; if either qualifier is
            // absent, none of the three is written.
            if (entryPointReferenceSegment == null || entryNumberSegment == null)
            {
                return;
            }

            reportTypeElement.Add(new XElement("customsLocationWhereEntrySubmittedEpu", new XAttribute("value", entryPointReferenceSegment.ReferenceNumber)));
            reportTypeElement.Add(new XElement("entryNumber", new XAttribute("value", entryNumberSegment.ReferenceNumber)));
            // The period is parsed as year-month-day and re-emitted as day/month/year, so a parsed
            // date of 15 March 2024 becomes "15/03/2024". An empty period gives an empty value.
            reportTypeElement.Add(new XElement("entryDate", new XAttribute("value", string.IsNullOrEmpty(entryNumberSegment.DateTimePeriod) ? string.Empty : EdiMessageDateTimeConverter.GetDateTime(entryNumberSegment.DateTimePeriod, DateTimeFormat.YearMonthDay).ToString("dd/MM/yyyy"))));
        }

        /// <summary>
        /// Shared by both report paths, and always the first set of children after the reportType
        /// attributes.
        /// </summary>
        private void PopulateConsignmentReference(XContainer header)
        {
            CukFsaBgmBeginningOfMessageSegment beginningOfMessageSegment = m_Message.BgmBeginningOfMessage;

            // The document number is split by position. For "12345678901", the prefix is "123" and
            // the master is "45678901". The string needs at least eleven characters for both
            // Substring calls.
            header.Add(new XElement("airWaybillPrefix", new XAttribute("value", beginningOfMessageSegment.DocumentNumber.Substring(0, 3))));
            header.Add(new XElement("airWaybillMaster", new XAttribute("value", beginningOfMessageSegment.DocumentNumber.Substring(3, 8))));
            // The house and split references become empty strings when they are null or empty, so
            // the value attributes are always present.
            header.Add(new XElement("airWaybillHouse", new XAttribute("value", string.IsNullOrEmpty(beginningOfMessageSegment.ReferenceNumber) ? string.Empty : beginningOfMessageSegment.ReferenceNumber)));
            header.Add(new XElement("splitReference", new XAttribute("value", string.IsNullOrEmpty(beginningOfMessageSegment.LineNumber) ? string.Empty : beginningOfMessageSegment.LineNumber)));
        }

        /// <summary>
        /// Takes the first location of an inbound transport on the first document whose source is
        /// "OLD". Both values are empty when there is no such document or location.
        /// </summary>
        private void PopulateOriginatorInformation(XContainer header)
        {
            // Retrieves the first location of the inbound transport of the original document details.
            CukFsaDocDocumentOrMessageDetailSegment oldDocumentDetails = m_Message.DocumentAndMessageDetails.Where(docSegment => docSegment.DocumentMessageSource == "OLD").FirstOrDefault();
            CukFsaLocLocationIdentificationSegment locationDetails = oldDocumentDetails == null ? null : oldDocumentDetails.TransportDetail.SelectMany(transportDetail => transportDetail.LocationDetail, (transportDetail, location) => new { transportDetail, location }).Where(i => i.transportDetail.IsInboundTransport).Select(i => i.location).FirstOrDefault();

            // Origin Shed (the sub location of the airport of arrival)
            string entryPointOfLoading = locationDetails == null || string.IsNullOrEmpty(locationDetails.AirportOfArrival.SubLocationIdentification) ? string.Empty : locationDetails.AirportOfArrival.SubLocationIdentification;
            
            // Origin Shed Location (the airport of arrival)
            string entryPointOfUnloading = locationDetails == null || string.IsNullOrEmpty(locationDetails.AirportOfArrival.PlaceOrLocationIdentification) ? string.Empty : locationDetails.AirportOfArrival.PlaceOrLocationIdentification;

            // The sub location of the arrival airport goes to originShed and its place
            // identification goes to originShedLocation.
            header.Add(new XElement("originShed", new XAttribute("value", entryPointOfLoading)));
            header.Add(new XElement("originShedLocation", new XAttribute("value", entryPointOfUnloading)));
        }

        /// <summary>
        /// Only the first document whose source is "NEW" is used; without one, no consignment
        /// elements are written at all.
        /// </summary>
        private void PopulateConsignmentInformation(XContainer header)
        {
            CukFsaDocDocumentOrMessageDetailSegment newDocumentDetails = m_Message.DocumentAndMessageDetails.Where(docSegment => docSegment.DocumentMessageSource == "NEW").FirstOrDefault();

            if (newDocumentDetails == null)
            {
                return;
            }

            // The static and instance helpers differ only in whether they need the persistence
            // manager for a lookup.
            this.PopulateLocationDetails(newDocumentDetails, header);
            PopulateShipmentAndFlightDetails(newDocumentDetails, header);
            this.PopulateNominatedAgent(newDocumentDetails, header);
            PopulatePiecesAndWeight(newDocumentDetails, header);
            PopulateGoodsDescription(newDocumentDetails, header);
        }

        /// <summary>
        /// Uses the first location of the first inbound transport; recipient, origin and
        /// destination all come from that one location.
        /// </summary>
        private void PopulateLocationDetails(CukFsaDocDocumentOrMessageDetailSegment documentDetails, XContainer header)
        {
            // Retrieves the first location identification element for the inbound transport method.
            CukFsaLocLocationIdentificationSegment locationDetails = documentDetails.TransportDetail.SelectMany(transportDetail => transportDetail.LocationDetail, (transportDetail, location) => new { transportDetail, location }).Where(i => i.transportDetail.IsInboundTransport).Select(i => i.location).FirstOrDefault();

            
            // Recipient Code (the sub location of the airport of arrival)
            this.PopulateRecipientDetails(locationDetails, header);

            // Get the originating airport code.
            string code = string.IsNullOrEmpty(locationDetails.AirportOfOrigin.PlaceOrLocationIdentification) ? string.Empty : locationDetails.AirportOfOrigin.PlaceOrLocationIdentification;
            // The origin and destination airports are read from the same location as the recipient
            // shed.
            header.Add(new XElement("airportOfOrigin", new XAttribute("value", code)));

            // Get the destination airport code.
            code = string.IsNullOrEmpty(locationDetails.AirportOfDestination.PlaceOrLocationIdentification) ? string.Empty : locationDetails.AirportOfDestination.PlaceOrLocationIdentification;
            header.Add(new XElement("airportOfDestination", new XAttribute("value", code)));
        }


        // Expects Inboud transport via AirportofArrival to be only location here.
        private void PopulateRecipientDetails(CukFsaLocLocationIdentificationSegment locationDetails, XContainer header)
        {
            // The shed code is the arrival airport's sub location; a shed name is looked up only
            // when that code is not empty.
            string shedCode = string.IsNullOrEmpty(locationDetails.AirportOfArrival.SubLocationIdentification ) ? string.Empty : locationDetails.AirportOfArrival.SubLocationIdentification;
            string shedName = null;
            if (!string.IsNullOrEmpty(shedCode))
            {
                // Reads the Name of the shed entity returned for the code.
                shedName = m_PersistenceManager.GetEntity<Shed>(RdbLibrary.ShedQueries.GetShedByCode(shedCode)).Name;
            }
            
            // Both elements are always written; without a shed code, the code and the name are
            // both empty strings.
            header.Add(new XElement("recipientCode", new XAttribute("value", string.IsNullOrEmpty(shedCode) ? string.Empty : shedCode)));
            header.Add(new XElement("recipientName", new XAttribute("value", string.IsNullOrEmpty(shedName) ? string.Empty : shedName)));
        }

        /// <summary>
        /// Writes the shipment description code and the first inbound transport's carrier, flight
        /// number and date.
        /// </summary>
        private static void PopulateShipmentAndFlightDetails(CukFsaDocDocumentOrMessageDetailSegment documentDetails, XContainer header)
        {
            // Takes the processing indicator of the first general indicator with qualifier "121";
            // if there is none, the value is empty.
            string shipmentDescriptionCode = documentDetails.GeneralIndicators.Where(gisSegment => gisSegment.CodeListQualifier == "121").Select(gisSegment => gisSegment.CodedProcessingIndicator).FirstOrDefault();
            header.Add(new XElement("shipmentDescriptionCode", new XAttribute("value", string.IsNullOrEmpty(shipmentDescriptionCode) ? string.Empty : shipmentDescriptionCode)));

            // Carrier, flight number and date all come from this single inbound transport detail.
            CukFsaTdtTransportDetailSegment tdtDetails = documentDetails.TransportDetail.Where(transportDetail => transportDetail.IsInboundTransport).FirstOrDefault();

            string carrierCode = string.IsNullOrEmpty(tdtDetails.CarrierIdentification) ? string.Empty : tdtDetails.CarrierIdentification;
            string flightNumber = string.IsNullOrEmpty(tdtDetails.ConveyanceReferenceNumber) ? string.Empty : tdtDetails.ConveyanceReferenceNumber;
            // Reorders the first six characters by position. A period of "240315" becomes "15" +
            // "/" + "03" + "/" + "24", giving "15/03/24". Any characters after the sixth are
            // dropped.
            string flightDate = string.IsNullOrEmpty(tdtDetails.DateTimePeriod) ? string.Empty : tdtDetails.DateTimePeriod.Substring(4, 2) + "/" + tdtDetails.DateTimePeriod.Substring(2, 2) + "/" + tdtDetails.DateTimePeriod.Substring(0, 2);

            header.Add(new XElement("carrierCode", new XAttribute("value", carrierCode)));
            header.Add(new XElement("flightNumber", new XAttribute("value", flightNumber)));
            header.Add(new XElement("flightDate", new XAttribute("value", flightDate)));
        }

        /// <summary>
        /// The agent code comes from the first name and address segment with party qualifier "CB".
        /// </summary>
        private void PopulateNominatedAgent(CukFsaDocDocumentOrMessageDetailSegment newDocumentDetails, XContainer header)
        {
            string nominatedAgentCode = newDocumentDetails.NameAndAddressDetails.Where(nadSegment => nadSegment.PartyQualifier == "CB").Select(nadSegment => nadSegment.PartyIdentification).FirstOrDefault();

            // Uses the agent code to retrieve the full name.
            string nominatedAgentName = null;
            if (!string.IsNullOrEmpty(nominatedAgentCode))
            {
                // The name is looked up only when there is a code. If the returned agent counts as
                // a null business object, the name is empty.
                Agent agent = m_PersistenceManager.GetEntity<Agent>(RdbLibrary.AgentQueries.GetAgentFromCode(nominatedAgentCode));
                nominatedAgentName = BusinessObjectFunctions.IsBusinessObjectNull(agent) ? string.Empty : agent.AgentName;
            }

            // Both elements are always written, with empty strings when there is no code or no
            // name.
            header.Add(new XElement("nominatedAgentCode", new XAttribute("value", string.IsNullOrEmpty(nominatedAgentCode) ? string.Empty : nominatedAgentCode)));
            header.Add(new XElement("nominatedAgentName", new XAttribute("value", string.IsNullOrEmpty(nominatedAgentName) ? string.Empty : nominatedAgentName)));
        }

        private static void PopulatePiecesAndWeight(CukFsaDocDocumentOrMessageDetailSegment newDocumentDetails, XContainer header)
        {
            // Pieces come from the first quantity segment with qualifier "118" and are kept as the
            // raw string.
            string piecesExpected = newDocumentDetails.GoodsDetail.QuantityDetails.Where(qtySegment => qtySegment.QuantityQualifier == "118").Select(qtySegment => qtySegment.Quantity).FirstOrDefault();
            header.Add(new XElement("piecesExpected", new XAttribute("value", string.IsNullOrEmpty(piecesExpected) ? string.Empty : piecesExpected)));

            // Without a measurement detail, both the weight and the unit are empty strings rather
            // than omitted.
            string grossWeight = newDocumentDetails.GoodsDetail.MeasurementDetail == null ? string.Empty : newDocumentDetails.GoodsDetail.MeasurementDetail.MeasurementValue;
            string unitOfMeasure = newDocumentDetails.GoodsDetail.MeasurementDetail == null ? string.Empty : newDocumentDetails.GoodsDetail.MeasurementDetail.MeasurementUnitQualifier;
            header.Add(new XElement("grossWeight", new XAttribute("value", string.IsNullOrEmpty(grossWeight) ? string.Empty : grossWeight)));
            header.Add(new XElement("unitOfMeasure", new XAttribute("value", string.IsNullOrEmpty(unitOfMeasure) ? string.Empty : unitOfMeasure)));
        }

        private static void PopulateGoodsDescription(CukFsaDocDocumentOrMessageDetailSegment newDocumentDetails, XContainer header)
        {
            string goodsDescription;
            // The free text is used only when its subject qualifier is "AAA"; any other qualifier,
            // or no free text at all, gives an empty description.
            if (newDocumentDetails.GoodsDetail.FreeText == null || newDocumentDetails.GoodsDetail.FreeText.TextSubjectQualifier != "AAA")
            {
                goodsDescription = string.Empty;
            }
            else
            {
                // The five text parts are joined directly with no separator, and null parts add
                // nothing, so "BOOKS" followed by four nulls gives "BOOKS".
                goodsDescription = newDocumentDetails.GoodsDetail.FreeText.FreeText1 + newDocumentDetails.GoodsDetail.FreeText.FreeText2 + newDocumentDetails.GoodsDetail.FreeText.FreeText3 + newDocumentDetails.GoodsDetail.FreeText.FreeText4 + newDocumentDetails.GoodsDetail.FreeText.FreeText5;
            }
            
            header.Add(new XElement("goodsDescription", new XAttribute("value", string.IsNullOrEmpty(goodsDescription) ? string.Empty : goodsDescription)));
        }
        #endregion 
   }
}
