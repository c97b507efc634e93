/*
 * Turns a parsed CUKFSA message into consignment records on an InventoryQueryResponse, or passes
 * it to CukFsaReportMessageTranslator when the target is an XDocument. The Message setter must run
 * before Translate, because every step reads m_CukFsaMessage. Each DOC detail segment becomes one
 * ResponseConsignment in three steps: air waybill identity fields come from the BGM segment and
 * the DOC segment, the GIS, TDT, NAD, GDS, CST and handling-code parts are copied in, and then a
 * consignment type is derived. The house number and house flag are fields, not locals, so a house
 * seen in one DOC segment carries over to every later consignment built by the same instance.
 * After all segments are added, onward-transport consignments are turned back into plain air
 * waybills when no house segment was seen.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;

#endregion

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    /// <summary>
    /// CukFsaMessageTranslator
    /// </summary>
    public class CukFsaMessageTranslator : IMessageTranslator
    {
        /// <summary>Qualifier for the maximum number of pieces, when completing cukfsa documents</summary>
        private const string GdsQuanityQualifierNumberOfPiecesExpected = "118";

        /// <summary>Qualifier for the number of pieces received, when completing cukfsa documents</summary>
        private const string GdsQuanityQualifierNumberOfPiecesReceived = "48";

                /// <summary>The code for Status 1, when completing cukfsa documents</summary>
        private const string GisCtStatusCode = "121";

        /// <summary>The code for a GIS error result, when completing cukfsa documents</summary>
        private const string GisErrorCode = "2";

        /// <summary>Qualifier for a specific type of airwaybill, when completing cukfsa documents</summary>
        private const string HouseAirWayBillQualifier = "HWB";

        /// <summary>Qualifier used when the unit of weight is in kg, when completing cukfsa documents</summary>
        private const string KilogramWeightQualifier = "KGM";

        /// <summary>Qualifier for the type of agent, when completing cukfsa documents</summary>
        private const string NadAgentPartyQualifier = "CB";

        /// <summary>Qualifier for an explaination of the status of whatever goods that are specified
        /// in the cukfsa message</summary>
        private const string StatusOfGoodsTextSubjectCat = "CAT";

        /// <summary>Qualifier for the reason for the status specified in a cukfsa message</summary>
        private const string StatusOfGoodsTextSubjectIrt = "IRT";

        /// <summary>Qualifier for a reference type of agent, when completing cukfsa documents</summary>
        private const string StatusOfGoodsReferenceQualifierAbe = "ABE";

        /// <summary>Qualifier for the prime processing unit, when completing cukfsa documents</summary>
        private const string StatusOfGoodsReferenceQualifierAcf = "ACF";

        /// <summary>Qualifier for the entry number of whatever is specified in the cukfsa message</summary>
        private const string StatusOfGoodsReferenceQualifierTn = "TN";

        /// <summary>Qualifier for the number of the house, when completing cukfsa documents</summary>
        private const string HouseAirwayBillQualifierNumber = "703";

        /// <summary>Qualifier for the split reference, when completing cukfsa documents</summary>
        private const string SplitReferenceQualifier = "SRF";
        
        /// <summary>
        /// The message being translated. It is set only through Message and is read by every
        /// instance method, so it must be assigned before Translate runs.
        /// </summary>
        private CukFsaMessage m_CukFsaMessage;

        /// <summary>
        /// Document number of the latest DOC segment coded 703. This class never clears it, so once
        /// set it replaces the BGM house number for every later consignment this instance builds.
        /// </summary>
        private string m_HouseNumber;

        /// <summary>
        /// Becomes true once any DOC segment is coded 703. PopulateInventoryQueryResponse reads it
        /// to decide whether onward-transport consignments are re-typed as Awb.
        /// </summary>
        private bool m_HouseExists;

        #region IMessageTranslator Members

        /// <summary>
        /// Message
        /// </summary>
        public IEdiMessage Message
        {
            get
            {
                return m_CukFsaMessage;
            }
            set
            {
                // Only a non-null CukFsaMessage is accepted; anything else throws before the
                // stored message is replaced.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                if (!(value is CukFsaMessage))
                {
                    // The error text names both the type that was supplied and the expected
                    // CukFsaMessage type.
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(CukFsaMessage)));
                }

                m_CukFsaMessage = value as CukFsaMessage;
            }
        }

        /// <summary>
        /// Translate
        /// </summary>
        /// <param name="gateway">gateway</param>
        /// <param name="objectsToPopulate">objectsToPopulate</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
            {
                throw new ArgumentNullException("objectsToPopulate");
            }

            // Each object is tested against both target types independently, and objects of any
            // other type are skipped without error.
            foreach (object obj in objectsToPopulate)
            {
                if (obj is InventoryQueryResponse)
                {
                    PopulateInventoryQueryResponse(obj as InventoryQueryResponse);
                }

                if (obj is XDocument)
                {
                    // Populate for the CUKFSA Report generation.
                    CukFsaReportMessageTranslator translator = new CukFsaReportMessageTranslator(m_CukFsaMessage);
                    // A new report translator is created for each XDocument, and each one shares
                    // the current message.
                    translator.Populate(obj as XDocument);
                }
            }
        }

        #endregion

        /// <summary>
        /// Populates the inventory query response.
        /// </summary>
        /// <param name="response">The response.</param>
        private void PopulateInventoryQueryResponse(InventoryQueryResponse response)
        {   
            // The BGM document number is split by position: the first three characters are the
            // prefix and the next eight are the master. For example, "12345678901" gives prefix
            // "123" and master "45678901". A number shorter than eleven characters makes Substring
            // throw ArgumentOutOfRangeException.
            string airWayBillPrefix = m_CukFsaMessage.BgmBeginningOfMessage.DocumentNumber.Substring(0, 3);
            string airWayBillMaster = m_CukFsaMessage.BgmBeginningOfMessage.DocumentNumber.Substring(3, 8);
            string airWayBillHouse = string.Empty;
            // The BGM line number is the default split reference for every consignment; a DOC
            // segment coded SRF overrides it.
            string airWayBillSplitReference = m_CukFsaMessage.BgmBeginningOfMessage.LineNumber;

            // The BGM reference is used as the house number only when its qualifier is HWB;
            // otherwise the default house stays empty.
            if (m_CukFsaMessage.BgmBeginningOfMessage.ReferenceQualifier != null && m_CukFsaMessage.BgmBeginningOfMessage.ReferenceQualifier.Equals(HouseAirWayBillQualifier))
            {
                airWayBillHouse = m_CukFsaMessage.BgmBeginningOfMessage.ReferenceNumber;
            }

            // One consignment is built per DOC segment, in message order. Each is added before the
            // next is built, so GetNewConsignment can copy location fields from the first
            // consignment.
            foreach (CukFsaDocDocumentOrMessageDetailSegment documentDetail in m_CukFsaMessage.DocumentAndMessageDetails)
            {
                ResponseConsignment newConsignment = GetNewConsignment(documentDetail, response, airWayBillMaster, airWayBillPrefix, airWayBillHouse, airWayBillSplitReference);
                response.AddConsignment(newConsignment);
            }

            // This runs only when no DOC segment was coded 703 and the response holds more than
            // one consignment, counting any it held before this call. Example: two found DOC
            // segments with no split or house are both typed OnwardTransport by
            // SetConsignmentType, and both are reset to Awb here.
            if (!m_HouseExists && response.Consignments.Count > 1)
            {
                foreach (ResponseConsignment consignment in response.Consignments)
                {
                    if (consignment.ConsignmentType == ResponseConsignmentType.OnwardTransport)
                    {
                        consignment.ConsignmentType = ResponseConsignmentType.Awb;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the new consignment.
        /// </summary>
        /// <param name="currentSegment">The document detail segment.</param>
        /// <param name="response">The response.</param>
        /// <param name="airWaybillMaster">The air waybill.</param>
        /// <param name="airWaybillPrefix">The air waybill prefix.</param>
        /// <param name="houseAirwayBill">The house air waybill.</param>
        /// <param name="airWaybillSplitReference">The air waybill split id.</param>
        /// <returns>A new consignment</returns>
        private ResponseConsignment GetNewConsignment(CukFsaDocDocumentOrMessageDetailSegment currentSegment, InventoryQueryResponse response, string airWaybillMaster, string airWaybillPrefix, string houseAirwayBill, string airWaybillSplitReference)
        {
            ResponseConsignment newConsignment = new ResponseConsignment();

            // Identity fields must be set before CompleteDoc, because SetConsignmentType, which
            // runs at the end of CompleteDoc, reads the split and house values.
            ConfigureNewResponseConsignment(
                currentSegment, 
                newConsignment, 
                airWaybillPrefix,
                airWaybillMaster,
                airWaybillSplitReference,
                houseAirwayBill);

            CompleteDoc(currentSegment, newConsignment);

            // Only Found records take the message-level FTX text. An Error set by CompleteGis is
            // neither Found nor NotFound, so its GIS free text is kept.
            if (newConsignment.ResponseRecordType == ResponseRecordType.Found && m_CukFsaMessage.FtxFreeText != null)
            {
                newConsignment.ResponseStatusMessage = m_CukFsaMessage.FtxFreeText.FreeText1;
            }

            // A DOC segment without a date/time is NotFound and gets the generic
            // query-for-more-information message.
            if (newConsignment.ResponseRecordType == ResponseRecordType.NotFound)
            {
                newConsignment.ResponseStatusMessage = ClientResources.QueryForMoreInformationMessage;

                // For a NotFound record that is not the first consignment, empty arrival airport,
                // location IATA code and shed code are copied from the first consignment in the
                // response.
                if (response.Consignments.Count > 0 && newConsignment.ConsignmentType != ResponseConsignmentType.OnwardTransport)
                {
                    if (string.IsNullOrEmpty(newConsignment.AirportOfArrival))
                    {
                        newConsignment.AirportOfArrival = response.Consignments[0].AirportOfArrival;
                    }

                    if (string.IsNullOrEmpty(newConsignment.LocationIataCode))
                    {
                        newConsignment.LocationIataCode = response.Consignments[0].LocationIataCode;
                    }

                    if (string.IsNullOrEmpty(newConsignment.ShedCode))
                    {
                        newConsignment.ShedCode = response.Consignments[0].ShedCode;
                    }
                }
            }

            return newConsignment;
        }

        private void ConfigureNewResponseConsignment(CukFsaDocDocumentOrMessageDetailSegment currentSegment, ResponseConsignment newConsignment, string airWaybillPrefix, string airWaybillMaster, string airWaybillSplitReference, string houseAirwayBill)
        {
            // A missing or empty message source maps to FsaSection.Unknown instead of being
            // parsed.
            if (string.IsNullOrEmpty(currentSegment.DocumentMessageSource))
            {
                newConsignment.FsaSection = FsaSection.Unknown;
            }
            else
            {
                // The source is normalised to an initial capital followed by lower case, so "aBC"
                // becomes "Abc" before it is matched against the enum member names.
                string messageSource = currentSegment.DocumentMessageSource[0]
                                                    .ToString()
                                                    .ToUpper(CultureInfo.InvariantCulture) +
                                        currentSegment.DocumentMessageSource.Substring(1)
                                                    .ToLower(CultureInfo.InvariantCulture);

                // Enum.Parse throws ArgumentException when the normalised text names no FsaSection
                // member.
                newConsignment.FsaSection = (FsaSection)Enum.Parse(typeof(FsaSection), messageSource);
            }

            newConsignment.AirWaybillPrefix = airWaybillPrefix;
            newConsignment.AirWaybillMaster = airWaybillMaster;

            // A DOC segment coded 703 stores its document number as the house number in shared
            // state and records that a house exists.
            if (currentSegment.CodedDocumentName == HouseAirwayBillQualifierNumber)
            {
                m_HouseNumber = currentSegment.DocumentNumber;
                m_HouseExists = true;
            }

            // A DOC segment coded SRF supplies its own document number as the split reference; any
            // other segment keeps the BGM line number.
            newConsignment.AirWaybillSplitReference = currentSegment.CodedDocumentName == SplitReferenceQualifier
                                                        ? currentSegment.DocumentNumber
                                                        : airWaybillSplitReference;

            // A stored house number, from this segment or an earlier one, takes precedence over
            // the house number taken from the BGM segment.
            newConsignment.AirWaybillHouse = !string.IsNullOrEmpty(m_HouseNumber)
                                                ? m_HouseNumber
                                                : houseAirwayBill;
        }

        private void CompleteDoc(CukFsaDocDocumentOrMessageDetailSegment docSegment, ResponseConsignment newConsignment)
        {
            // Whether the record was found depends only on the DOC segment carrying a date/time
            // value.
            newConsignment.ResponseRecordType = string.IsNullOrEmpty(docSegment.DateTimePeriod)      
                                                    ? ResponseRecordType.NotFound
                                                    : ResponseRecordType.Found;

            // The time is converted only when both the value and the format qualifier are present.
            // The qualifier's value is not inspected: the value is always read as date and time
            // with a two-digit year.
            if (!string.IsNullOrEmpty(docSegment.DateTimePeriod) && !string.IsNullOrEmpty(docSegment.DateTimePeriodFormatQualifier))
            {
                newConsignment.CcsukCreationDateTime = EdiMessageDateTimeConverter.GetDateTime(docSegment.DateTimePeriod, DateTimeFormat.DateAndTimeTwoDigitYear);
            }

            // Each part is copied only when present. Order matters: CompleteGis can override the
            // record type set above with Error, and SetConsignmentType must run last because it
            // reads the record type and the identity fields.
            if (docSegment.GeneralIndicators.Count > 0)
            {
                CompleteGis(docSegment.GeneralIndicators, newConsignment);
            }

            if (docSegment.TransportDetail.Count > 0)
            {
                CompleteTdt(docSegment.TransportDetail, newConsignment);
            }

            if (docSegment.NameAndAddressDetails.Count > 0)
            {
                CompleteNad(docSegment.NameAndAddressDetails, newConsignment);
            }

            if (docSegment.GoodsDetail != null)
            {
                CompleteGds(docSegment.GoodsDetail, newConsignment);
            }

            if (docSegment.StatusOfGoodsDetail != null)
            {
                CompleteCst(docSegment.StatusOfGoodsDetail, newConsignment);
            }

            if (docSegment.CommunityHandlingCodes != null)
            {
                CompleteGisCommunityHandlingCodes(docSegment.CommunityHandlingCodes, newConsignment);
            }

            SetConsignmentType(newConsignment);
        }

        private void CompleteGisCommunityHandlingCodes(ReadOnlyCollection<CukFsaGisCommunityHandlingCodeSegment> communityHandlingCodes, ResponseConsignment newConsignment)
        {
            // The list is replaced rather than appended to, and codes are kept in segment order,
            // duplicates included.
            newConsignment.CommunityHandlingCodes = new List<string>();

            foreach (CukFsaGisCommunityHandlingCodeSegment da in communityHandlingCodes)
            {
                newConsignment.CommunityHandlingCodes.Add(da.CommunityHandlingCode);
            }
        }

        private void SetConsignmentType(ResponseConsignment newConsignment)
        {
            // Types are chosen by priority: split, then house, then onward transport for a found
            // record in a message with more than one DOC segment, and otherwise Awb. A consignment
            // with both split "S1" and house "H1" is Split, and a non-empty BGM line number makes
            // every consignment Split.
            if (!string.IsNullOrEmpty(newConsignment.AirWaybillSplitReference))
            {
                newConsignment.ConsignmentType = ResponseConsignmentType.Split;
            }
            else if (!string.IsNullOrEmpty(newConsignment.AirWaybillHouse))
            {
                newConsignment.ConsignmentType = ResponseConsignmentType.House;
            }
            else if (newConsignment.ResponseRecordType == ResponseRecordType.Found && m_CukFsaMessage.DocumentAndMessageDetails.Count > 1)
            {
                newConsignment.ConsignmentType = ResponseConsignmentType.OnwardTransport;
            }
            else
            {
                newConsignment.ConsignmentType = ResponseConsignmentType.Awb;
            }
        }

        private static void CompleteGis(ReadOnlyCollection<CukFsaGisGeneralIndicatorSegment> generalIndicators, ResponseConsignment newConsignment)
        {
            // The first GIS segment with code list qualifier 121 supplies the shipment description
            // code; later matches are ignored.
            CukFsaGisGeneralIndicatorSegment statusOneGisSegment = 
                generalIndicators.Where(gis => gis.CodeListQualifier != null && gis.CodeListQualifier.Equals(GisCtStatusCode)).FirstOrDefault();

            if (statusOneGisSegment != null)
            {
                newConsignment.ShipmentDescriptionCode = statusOneGisSegment.CodedProcessingIndicator;
            }

            // The first GIS segment whose processing indicator is "2" marks the record as an Error
            // and takes that segment's first free-text line as the status message.
            CukFsaGisGeneralIndicatorSegment statusTwoGisSegment = 
                generalIndicators.Where(gis => gis.CodedProcessingIndicator.Equals(GisErrorCode)).FirstOrDefault();

            if (statusTwoGisSegment != null)
            {
                newConsignment.ResponseRecordType = ResponseRecordType.Error;
                newConsignment.ResponseStatusMessage = statusTwoGisSegment.FreeText.FreeText1;
            }

            CukFsaGisGeneralIndicatorSegment preArrivalGisSegment =
                generalIndicators.Where(gis => gis.CodedProcessingIndicator.Equals("PAI")).FirstOrDefault();

            // The flag is always overwritten: true if any GIS indicator is "PAI", otherwise false.
            newConsignment.IsPreArrival = preArrivalGisSegment != null;
        }

        private static void CompleteTdt(ReadOnlyCollection<CukFsaTdtTransportDetailSegment> transportDetails, ResponseConsignment newConsignment)
        {
            // Flight number and carrier always come from the first TDT segment, whatever its
            // direction.
            newConsignment.FlightNumber = transportDetails[0].ConveyanceReferenceNumber;
            newConsignment.CarrierCode = transportDetails[0].CarrierIdentification;

            if (!string.IsNullOrEmpty(transportDetails[0].DateTimePeriod) && !string.IsNullOrEmpty(transportDetails[0].DateTimePeriodFormatQualifier))
            {
                // The arrival time is read from the first TDT segment in the AdmAakCcToShed
                // format, and only when both the value and the format qualifier are present.
                newConsignment.ArrivalDateTime = EdiMessageDateTimeConverter.GetDateTime(transportDetails[0].DateTimePeriod, DateTimeFormat.AdmAakCcToShed);
            }

            // Location fields come only from the first location detail of the first inbound TDT
            // segment. Without an inbound segment with at least one location, those fields stay
            // unset here.
            CukFsaTdtTransportDetailSegment inboundTransport =
                transportDetails.Where(transportDetail => transportDetail.IsInboundTransport).FirstOrDefault();

            if (inboundTransport != null && inboundTransport.LocationDetail.Count > 0)
            {
                if (inboundTransport.LocationDetail[0].AirportOfArrival != null)
                {
                    // The airport of arrival supplies both the shed (its sub-location) and the
                    // location IATA code.
                    newConsignment.ShedCode = inboundTransport.LocationDetail[0].AirportOfArrival.SubLocationIdentification;
                    newConsignment.LocationIataCode = inboundTransport.LocationDetail[0].AirportOfArrival.PlaceOrLocationIdentification;
                }

                if (inboundTransport.LocationDetail[0].AirportOfOrigin != null)
                {
                    newConsignment.OriginIataCode = inboundTransport.LocationDetail[0].AirportOfOrigin.PlaceOrLocationIdentification;
                }

                if (inboundTransport.LocationDetail[0].AirportOfDestination != null)
                {
                    newConsignment.DestinationIataCode = inboundTransport.LocationDetail[0].AirportOfDestination.PlaceOrLocationIdentification;
                }

                if (inboundTransport.LocationDetail[0].CountryOfOrigin != null)
                {
                    newConsignment.CountryOfOrigin = inboundTransport.LocationDetail[0].CountryOfOrigin.PlaceOrLocationIdentification;
                }

                if (inboundTransport.LocationDetail[0].CountryOfDestination != null)
                {
                    newConsignment.CountryOfDestination = inboundTransport.LocationDetail[0].CountryOfDestination.PlaceOrLocationIdentification;
                }

                if (inboundTransport.LocationDetail[0].AirportOfArrival != null)
                {
                    // This sets AirportOfArrival to the same place identifier as LocationIataCode
                    // above.
                    newConsignment.AirportOfArrival = inboundTransport.LocationDetail[0].AirportOfArrival.PlaceOrLocationIdentification;
                }
            }

            // The onward air waybill number is taken from the first onward TDT segment that
            // carries a reference detail.
            CukFsaTdtTransportDetailSegment onwardTransport =
                transportDetails.Where(transportDetail => transportDetail.IsOnwardTransport).FirstOrDefault();

            if (onwardTransport != null && onwardTransport.ReferenceDetail != null)
            {
                newConsignment.OnwardAirWaybillNumber = onwardTransport.ReferenceDetail.ReferenceNumber;
            }
        }

        private static void CompleteNad(ReadOnlyCollection<CukFsaNadNameAndAddressSegment> nameAndAddressDetails, ResponseConsignment newConsignment)
        {
            // Only the first NAD segment with party qualifier CB is used; if there is none, the
            // agent fields keep their previous values.
            CukFsaNadNameAndAddressSegment nadAgentDetail =
                    nameAndAddressDetails.Where(detail => detail.PartyQualifier.Equals(NadAgentPartyQualifier)).FirstOrDefault();

            if (nadAgentDetail != null)
            {
                newConsignment.NominatedAgentCode = nadAgentDetail.PartyIdentification;
                newConsignment.NominatedAgentName = nadAgentDetail.NameAndAddress;
            }
        }

        private void CompleteGds(CukFsaGdsGoodsDescriptionSegment goodsDescription, ResponseConsignment newConsignment)
        {
            // Piece counts are handled first, and each is set only when its qualifier occurs
            // exactly once.
            CompleteGdsQuantityDetails(goodsDescription.QuantityDetails, newConsignment);

            if (goodsDescription.MeasurementDetail != null)
            {
                // LBR and LBS weights are converted from pounds to kilograms, KGM values are
                // parsed as they stand, and any other unit logs an error with the message id and
                // sets the weight to 0.
                if (!goodsDescription.MeasurementDetail.MeasurementUnitQualifier.Equals("LBR") &&
                    !goodsDescription.MeasurementDetail.MeasurementUnitQualifier.Equals("LBS") &&
                    !goodsDescription.MeasurementDetail.MeasurementUnitQualifier.Equals(KilogramWeightQualifier))
                {
                    Log.WriteErrorEntry(
                                    string.Format(Resources.CukfsaFsaMessageXContainsUnrecognisedGrossWeightCodeError, Message.MessageId),
                                    Priority.BelowNormal);

                    newConsignment.GrossWeight = 0.0;
                }
                else if (goodsDescription.MeasurementDetail.MeasurementUnitQualifier.Equals("LBR") ||
                    goodsDescription.MeasurementDetail.MeasurementUnitQualifier.Equals("LBS"))
                {
                    // The value is parsed as a decimal for the pound conversion and then widened
                    // to double. decimal.Parse uses the current culture.
                    newConsignment.GrossWeight = Convert
                                                .ToDouble(WeightConverter
                                                .PoundsToKilograms(decimal.Parse(goodsDescription.MeasurementDetail.MeasurementValue)));
                }
                else
                {
                    newConsignment.GrossWeight = double.Parse(goodsDescription.MeasurementDetail.MeasurementValue);
                }
            }

            if (goodsDescription.DateTimePeriodDetail != null && !string.IsNullOrEmpty(goodsDescription.DateTimePeriodDetail.DateTimePeriod) && !string.IsNullOrEmpty(goodsDescription.DateTimePeriodDetail.DateTimePeriodFormatQualifier))
            {
                // This is stored as the Status 1 time, using the same date-and-time,
                // two-digit-year format as the DOC segment.
                newConsignment.Status1DateTime = EdiMessageDateTimeConverter.GetDateTime(goodsDescription.DateTimePeriodDetail.DateTimePeriod, DateTimeFormat.DateAndTimeTwoDigitYear);
            }

            if (goodsDescription.FreeText != null)
            {
                // The five free-text parts are joined with no separator between them.
                StringBuilder description = new StringBuilder();

                description.Append(goodsDescription.FreeText.FreeText1);
                description.Append(goodsDescription.FreeText.FreeText2);
                description.Append(goodsDescription.FreeText.FreeText3);
                description.Append(goodsDescription.FreeText.FreeText4);
                description.Append(goodsDescription.FreeText.FreeText5);

                newConsignment.GoodsDescription = description.ToString();
            }

            if (goodsDescription.TemporaryStorageEndDateDetail != null)
            {
                // The end date is converted as a date only with a two-digit year; unlike the other
                // dates, there is no check that a value is present.
                newConsignment.TemporaryStorageEndDate = EdiMessageDateTimeConverter.GetDateTime(goodsDescription.TemporaryStorageEndDateDetail.DateTimePeriod, DateTimeFormat.DateTwoDigitYear);
            }

            if (goodsDescription.ReferenceDetails != null)
            {
                // The agent reference is set only when exactly one ABE reference exists.
                // CompleteCst runs after this method and can overwrite it with an ABE reference
                // from the CST segment.
                IEnumerable<CukFsaRffReferenceSegment> references =
                    goodsDescription.ReferenceDetails.Where(reference => reference.ReferenceQualifier.Equals(StatusOfGoodsReferenceQualifierAbe));

                if (references.Count() == 1)
                {
                    newConsignment.AgentReference = references.ElementAt(0).ReferenceNumber;
                }
            }
        }

        private static void CompleteGdsQuantityDetails(ReadOnlyCollection<CukFsaQtyQuantitySegment> quantityDetails, ResponseConsignment newConsignment)
        {
            // Expected pieces are taken only when exactly one quantity has qualifier 118; zero or
            // several matches leave the field unchanged. int.Parse throws FormatException on
            // non-numeric text.
            IEnumerable<CukFsaQtyQuantitySegment> quantities =
                quantityDetails.Where(gds => gds.QuantityQualifier.Equals(GdsQuanityQualifierNumberOfPiecesExpected));

            if (quantities.Count() == 1)
            {
                newConsignment.NumberOfPiecesExpected = int.Parse(quantities.ElementAt(0).Quantity);
            }

            // The received count follows the same exactly-one rule, using qualifier 48.
            quantities =
                quantityDetails.Where(gds => gds.QuantityQualifier.Equals(GdsQuanityQualifierNumberOfPiecesReceived));

            if (quantities.Count() == 1)
            {
                newConsignment.NumberOfPiecesReceived = int.Parse(quantities.ElementAt(0).Quantity);
            }
        }

        private static void CompleteCst(CukFsaCstCustomsStatusOfGoodsSegment statusOfGoods, ResponseConsignment newConsignment)
        {
            // Each coded part of the customs status segment maps to its own field and is copied
            // only when present.
            if (statusOfGoods.Procedures != null)
            {
                newConsignment.CustomsActionCode = statusOfGoods.Procedures.CodeIdentification;
            }

            if (statusOfGoods.StatusOfGoods != null)
            {
                newConsignment.IcsCode = statusOfGoods.StatusOfGoods.CodeIdentification;
            }

            if (statusOfGoods.ForwardingRestrictions != null)
            {
                newConsignment.EntryRoute = statusOfGoods.ForwardingRestrictions.CodeIdentification;
            }

            if (statusOfGoods.SpecialCodes != null)
            {
                newConsignment.IrcCode = statusOfGoods.SpecialCodes.CodeIdentification;
            }

            if (statusOfGoods.FreeText != null)
            {
                CompleteCstFreeText(statusOfGoods.FreeText, newConsignment);
            }

            // The last customs action time is converted only when both the value and the format
            // qualifier are present.
            if (statusOfGoods.DateTimePeriodDetail != null && !string.IsNullOrEmpty(statusOfGoods.DateTimePeriodDetail.DateTimePeriod) && !string.IsNullOrEmpty(statusOfGoods.DateTimePeriodDetail.DateTimePeriodFormatQualifier))
            {
                newConsignment.LastCustomsActionDateTime = EdiMessageDateTimeConverter.GetDateTime(statusOfGoods.DateTimePeriodDetail.DateTimePeriod, DateTimeFormat.DateAndTimeTwoDigitYear);
            }

            if (statusOfGoods.ReferenceDetails != null)
            {
                CompleteCstReferenceQualifier(statusOfGoods.ReferenceDetails, newConsignment);
            }

            if (statusOfGoods.Quantity != null)
            {
                // The entered piece count is copied as the raw quantity, without parsing.
                newConsignment.NumberOfPiecesEntered = statusOfGoods.Quantity.Quantity;
            }
        }

        private static void CompleteCstFreeText(ReadOnlyCollection<CukFsaFtxFreeTextSegment> freeTextSegments, ResponseConsignment newConsignment)
        {
            // CAT text becomes the customs action text only when exactly one CAT segment exists,
            // with its five parts joined with no separator.
            IEnumerable<CukFsaFtxFreeTextSegment> freeText =
                freeTextSegments.Where(cat => cat.TextSubjectQualifier.Equals(StatusOfGoodsTextSubjectCat));

            if (freeText.Count() == 1)
            {
                CukFsaFtxFreeTextSegment freeTextSegment = freeText.ElementAt(0);

                StringBuilder description = new StringBuilder();

                description.Append(freeTextSegment.FreeText1);
                description.Append(freeTextSegment.FreeText2);
                description.Append(freeTextSegment.FreeText3);
                description.Append(freeTextSegment.FreeText4);
                description.Append(freeTextSegment.FreeText5);

                newConsignment.CustomsActionText = description.ToString();
            }

            // IRT text is handled the same way and becomes the IRC text.
            freeText = freeTextSegments.Where(irt => irt.TextSubjectQualifier.Equals(StatusOfGoodsTextSubjectIrt));

            if (freeText.Count() == 1)
            {
                CukFsaFtxFreeTextSegment freeTextSegment = freeText.ElementAt(0);

                StringBuilder description = new StringBuilder();

                description.Append(freeTextSegment.FreeText1);
                description.Append(freeTextSegment.FreeText2);
                description.Append(freeTextSegment.FreeText3);
                description.Append(freeTextSegment.FreeText4);
                description.Append(freeTextSegment.FreeText5);

                newConsignment.IrcText = description.ToString();
            }
        }

        private static void CompleteCstReferenceQualifier(ReadOnlyCollection<CukFsaRffReferenceSegment> referenceDetails, ResponseConsignment newConsignment)
        {
            // The entry processing unit is taken only when exactly one ACF reference exists.
            IEnumerable<CukFsaRffReferenceSegment> references =
                referenceDetails.Where(reference => reference.ReferenceQualifier.Equals(StatusOfGoodsReferenceQualifierAcf));

            if (references.Count() == 1)
            {
                newConsignment.EntryProcessingUnit = references.ElementAt(0).ReferenceNumber;
            }

            references =
                referenceDetails.Where(reference => reference.ReferenceQualifier.Equals(StatusOfGoodsReferenceQualifierTn));

            // A single TN reference supplies both the entry number and the entry date; its
            // date/time is read as a date only with a two-digit year.
            if (references.Count() == 1)
            {
                newConsignment.EntryNumber = references.ElementAt(0).ReferenceNumber;
                newConsignment.EntryDateTime = EdiMessageDateTimeConverter.GetDateTime(references.ElementAt(0).DateTimePeriod, DateTimeFormat.DateTwoDigitYear);
            }

            references =
                referenceDetails.Where(reference => reference.ReferenceQualifier.Equals(StatusOfGoodsReferenceQualifierAbe));

            // A single ABE reference here overwrites any agent reference already set from the
            // goods description segment.
            if (references.Count() == 1)
            {
                newConsignment.AgentReference = references.ElementAt(0).ReferenceNumber;
            }
        }
    }
}
