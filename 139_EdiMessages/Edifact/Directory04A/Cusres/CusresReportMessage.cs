using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    /// <summary>
    /// This is the class for the CUSRES message
    /// </summary>
    /// <remarks>
    /// Only partial implementation has been done - only the parts we need for the CUSRES
    /// </remarks>
    [Serializable]
    public class CusresReportMessage : Base04AMessage, IDeclarationResponseMessage
    {
        private readonly Collection<CusresFtxSegment> m_ErrorDetails;
        private readonly Collection<CusresReportDocSegment> m_Documents;
        private readonly Collection<CusresCstSegment> m_Items;
        private readonly Collection<CusresReportFtxSegment> m_ReportMessages;
        private CusresReportRffSegment m_PreviousRouteOfEntry;
        private CusresReportRffSegment m_MovementReference;
        private CusresReportRffSegment m_UserReference;
        private CusresReportRffSegment m_InventorySystemIdentification;
        private CusresReportRffSegment m_ErroredEntryIdentifier;
        private CusresReportRffSegment m_EntryType;
        private CusresRffUcrSegment m_DeclarationUcr;
        private CusresRffUcrSegment m_MasterUcr;
        private CusresRffMrnSegment m_MovementReferenceNumber;
        private CusresRffEntryStatusSegment m_EntryStatus;
        private CusresRffEntryNumberSegment m_EntryReference;
        private CusresDtmSegment m_DateTraderPresentDocumentsToCustoms;
        private CusresDtmSegment m_EntryAcceptance;
        private CusresDtmSegment m_GoodsArrival;
        private CusresDtmSegment m_GoodsDeparted;
        private CusresDtmSegment m_PermissionToProgress;
        private LocCustomsLocationSegment m_CustomsLocationWhereEntrySubmitted;
        private LocCustomsLocationSegment m_OfficeOfImportExport;
        private LocGoodsLocationSegment m_GoodsLocation;
        private LocGoodsLocationSegment m_ForeignAirport;
        private CusresGeiSegment m_FreightApportionment;
        private CusresReportWarehouseNadSegment m_Warehouse;
        private CusresReportSpoffNadSegment m_SupervisingOffice;
        private NadCustomerSegment m_Consignee;
        private NadCustomerSegment m_Consignor;
        private NadDeclarantSegment m_Declarant;
        private NadSubmittingTraderSegment m_SubmittingTrader;
        private CusresReportBgmSegment m_Report;
        private CntSegment m_Packages;
        private readonly Collection<CusresHeaderTaxSegment> m_HeaderTaxAmounts;

        /// <summary>
        /// Contains the report messages (FTX+CUS)
        /// </summary>
        public ReadOnlyCollection<CusresReportFtxSegment> ReportMessages
        {
            get {return new ReadOnlyCollection<CusresReportFtxSegment>(m_ReportMessages); }
        }

        /// <summary>
        /// If the message had errors - this is the collection of them
        /// </summary>
        public ReadOnlyCollection<CusresFtxSegment> ErrorDetails
        {
            get { return new ReadOnlyCollection<CusresFtxSegment>(m_ErrorDetails); }
        }

        /// <summary>
        /// If the message had supporting documents - this is the collection of them
        /// </summary>
        public ReadOnlyCollection<CusresReportDocSegment> Documents
        {
            get { return new ReadOnlyCollection<CusresReportDocSegment>(m_Documents); }
        }

        /// <summary>
        /// This contains the collection of items in the RPA
        /// </summary>
        public ReadOnlyCollection<CusresCstSegment> Items
        {
            get { return new ReadOnlyCollection<CusresCstSegment>(m_Items); }
        }

        /// <summary>
        /// RFF+ABR - previous route of entry
        /// </summary>
        public CusresReportRffSegment PreviousRouteOfEntry
        {
            get { return m_PreviousRouteOfEntry; }
        }

        /// <summary>
        /// RFF+FF - movement refrence
        /// </summary>
        public CusresReportRffSegment MovementReference
        {
            get { return m_MovementReference; }
        }

        /// <summary>
        /// RFF+TN - user reference
        /// </summary>
        public CusresReportRffSegment UserReference
        {
            get { return m_UserReference; }
        }

        /// <summary>
        /// RFF+ACF - inventory system
        /// </summary>
        public CusresReportRffSegment InventorySystemIdentification
        {
            get { return m_InventorySystemIdentification; }
        }

        /// <summary>
        /// This holds the errored entry sent by the declarant (RFF+AFM)
        /// </summary>
        public CusresReportRffSegment ErroredEntryIdentifier
        {
            get { return m_ErroredEntryIdentifier; }
        }

        /// <summary>
        /// This is the entry type 
        /// </summary>
        public CusresReportRffSegment EntryType
        {
            get { return m_EntryType; }
        }

        /// <summary>
        /// This is the DUCR
        /// </summary>
        public CusresRffUcrSegment DeclarationUcr
        {
            get { return m_DeclarationUcr; }
        }

        /// <summary>
        /// This is the master UCR
        /// </summary>
        public CusresRffUcrSegment MasterUcr
        {
            get { return m_MasterUcr; }
        }

        /// <summary>
        /// This is the movement reference number (RFF+AAE)
        /// </summary>
        public CusresRffMrnSegment MovementReferenceNumber
        {
            get { return m_MovementReferenceNumber; }
        }

        /// <summary>
        /// This is a list of messages with the customs status (RFF+ABS) and the Entry Status (RFF+AHZ)
        /// </summary>
        public CusresRffEntryStatusSegment EntryStatus
        {
            get { return m_EntryStatus; }
        }

        /// <summary>
        /// This is the MRN/CRN number
        /// </summary>
        public CusresRffEntryNumberSegment EntryReference
        {
            get { return m_EntryReference; }
        }

        /// <summary>
        /// This is the submitting trader (NAD+PB)
        /// </summary>
        public NadSubmittingTraderSegment SubmittingTrader
        {
            get { return m_SubmittingTrader; }
        }

        /// <summary>
        /// This contains the declarants details
        /// </summary>
        public NadDeclarantSegment Declarant
        {
            get { return m_Declarant; }
        }

        /// <summary>
        /// This is the consignors details
        /// </summary>
        public NadCustomerSegment Consignor
        {
            get { return m_Consignor; }
        }

        /// <summary>
        /// This is the consinees details
        /// </summary>
        public NadCustomerSegment Consignee
        {
            get { return m_Consignee; }
        }

        /// <summary>
        /// The supervising office details
        /// </summary>
        public CusresReportSpoffNadSegment SupervisingOffice
        {
            get { return m_SupervisingOffice; }
        }

        /// <summary>
        /// This contains the warehouse information
        /// </summary>
        public CusresReportWarehouseNadSegment Warehouse
        {
            get { return m_Warehouse; }
        }

        /// <summary>
        /// This is the GEI segment - holds transpoort charges and currency
        /// </summary>
        public CusresGeiSegment FreightApportionment
        {
            get { return m_FreightApportionment; }
        }

        /// <summary>
        /// LOC+76 - origin/foreign airport
        /// </summary>
        public LocGoodsLocationSegment ForeignAirport
        {
            get { return m_ForeignAirport; }
        }

        /// <summary>
        /// Location of goods
        /// </summary>
        public LocGoodsLocationSegment GoodsLocation
        {
            get { return m_GoodsLocation; }
        }

        /// <summary>
        /// The customs location where the entry was submitted
        /// </summary>
        public LocCustomsLocationSegment CustomsLocationWhereEntrySubmitted
        {
            get { return m_CustomsLocationWhereEntrySubmitted; }
        }

        /// <summary>
        /// This is the office of import or export
        /// </summary>
        public LocCustomsLocationSegment OfficeOfImportExport
        {
            get { return m_OfficeOfImportExport; }
        }

        /// <summary>
        /// This is the permission to progress date (DTM+204)
        /// </summary>
        public CusresDtmSegment PermissionToProgress
        {
            get { return m_PermissionToProgress; }
        }

        /// <summary>
        /// This is the date and time the goods departed from the UK
        /// </summary>
        public CusresDtmSegment GoodsDeparted
        {
            get { return m_GoodsDeparted; }
        }

        /// <summary>
        /// This is the date and time the goods arrived at the UK
        /// </summary>
        public CusresDtmSegment GoodsArrival
        {
            get { return m_GoodsArrival; }
        }

        /// <summary>
        /// This is the date and time the entry was accepted
        /// </summary>
        public CusresDtmSegment EntryAcceptance
        {
            get { return m_EntryAcceptance; }
        }

        /// <summary>
        /// This is the datetime the trader present documents to customs
        /// </summary>
        public CusresDtmSegment DateTraderPresentDocumentsToCustoms
        {
            get { return m_DateTraderPresentDocumentsToCustoms; }
        }

        /// <summary>
        /// This is the BGM segment
        /// </summary>
        public CusresReportBgmSegment Report
        {
            get { return m_Report; }
        }

        /// <summary>
        /// This is the total number of packages in the message
        /// </summary>
        public CntSegment Packages
        {
            get { return m_Packages; }
        }
        
        /// <summary>
        /// This is the collection of header tax details
        /// </summary>
        public ReadOnlyCollection<CusresHeaderTaxSegment> HeaderTaxAmounts
        {
            get { return new ReadOnlyCollection<CusresHeaderTaxSegment>(m_HeaderTaxAmounts); }
        }

        /// <summary>
        /// Gets the message SubType
        /// </summary>
        public override string MessageSubType
        {
            get { return "RPA"; }
        }

        /// <summary>
        /// Gets the message function code
        /// </summary>
        public string MessageFunction
        {
            get { return "6"; }
        }

        /// <summary>
        /// The the DUCR number
        /// </summary>
        public string Ducr
        {
            get { return m_DeclarationUcr == null ? null : m_DeclarationUcr.Number; }
        }

        /// <summary>
        /// The PART - single char to distinguish multiple DUCRs with the same number
        /// </summary>
        public string DucrPart
        {
            get { return m_DeclarationUcr == null ? null : m_DeclarationUcr.Part; }
        }

        public CusresReportMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_ErrorDetails = new Collection<CusresFtxSegment>();
            m_Items = new Collection<CusresCstSegment>();
            m_Documents = new Collection<CusresReportDocSegment>();
            m_HeaderTaxAmounts = new Collection<CusresHeaderTaxSegment>();
            m_ReportMessages = new Collection<CusresReportFtxSegment>();
        }

        /// <summary>
        /// This starts a parse of the entire messageContent
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="messageContent">Null is not allowed.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            // Ensure the string not null
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.EmptyMessageContent);
            }

            // Standard ISO checks
            if (MessageContainsMandatorySegments(messageContent))
            {
                // CNT Count Segment
                if (messageContent.Contains("CNT" + CharacterSet.IS3))
                {
                    messageContent = ParseCntSegment(messageContent);
                }

                // CST Consigned Segments
                if (messageContent.Contains("CST" + CharacterSet.IS3))
                {
                    messageContent = ParseCstSegments(messageContent);
                }

                // DOC Document Segments
                if (messageContent.Contains("DOC" + CharacterSet.IS3))
                {
                    messageContent = ParseDocSegments(messageContent);
                }

                // Parse everything else
                ParseMessage(messageContent);
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// This parses the standard segments for the message
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="messageContent"></param>
        private void ParseMessage(string messageContent)
        {
            var dateCount = 0;
            var locCount = 0;
            var errorCount = 0;

            var segments = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            for (var i = 0; i < segments.Length; i++)
            {
                var segment = segments[i].Substring(0, 3);
                switch (segment)
                {
                    // BGM Beginning of message 
                    case "BGM":
                        CheckFieldIsNull(m_Report);
                        m_Report = new CusresReportBgmSegment(CharacterSet);
                        m_Report.ParseSegment(segments[i]);
                        break;

                    // DTM Date/time/period 
                    case "DTM":
                        dateCount++;
                        if (dateCount <= 4)
                        {
                            ParseDtmSegment(segments[i]);
                        }
                        else
                        {
                            throw new EdiMessageException(
                                string.Format(
                                    CultureInfo.InvariantCulture, 
                                    Resources.MaximumNumberOfSegmentsExceededForX, 
                                    "CUSRES"));
                        }
                        break;
                    // FTX Free text 
                    case "FTX":
                        ParseFtxSegment(segments[i]);
                        break;
                    // LOC Place/location identification 
                    case "LOC":
                        locCount++;
                        if (locCount <= 4)
                        {
                            ParseLocSegment(segments[i]);
                        }
                        else
                        {
                            throw new EdiMessageException(
                                string.Format(
                                    CultureInfo.InvariantCulture,
                                    Resources.MaximumNumberOfSegmentsExceededForX,
                                    "CUSRES"));
                        }
                        break;

                    // GEI Process indentification 
                    case "GEI":
                        CheckFieldIsNull(m_FreightApportionment);
                        m_FreightApportionment = new CusresGeiSegment(CharacterSet);
                        m_FreightApportionment.ParseSegment(segments[i]);
                        break;

                    // NAD Name/address 
                    case "NAD":
                        ParseNadSegment(segments[i]);
                        break;
                    // RFF Reference 
                    case "RFF":
                        ParseRffSegment(segments[i]);
                        break;

                    // ERP Error point details, followed by its FTX
                    case "ERP":
                        errorCount++;
                        if (errorCount <= 99)
                        {
                            ParseErrorMessageSegments(segments[i], segments[i + 1]);
                        }
                        else
                        {
                            throw new EdiMessageException(
                                string.Format(
                                    CultureInfo.InvariantCulture,
                                    Resources.MaximumNumberOfSegmentsExceededForX,
                                    "CUSRES"));
                        }
                        break;
                    // Invalid/Unrecognised
                    default:
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
        }

        /// <summary>
        /// This parses the error message segments - parses the ERP + FTX + message pair
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="erpSegment"></param>
        /// <param name="nextSegment"></param>
        private void ParseErrorMessageSegments(string erpSegment, string nextSegment)
        {
            var erpcomponents = EdiSplitter.SplitSegmentExact(erpSegment, CharacterSet, 2);

            // Check its an ERP we know
            if (erpcomponents[1].Trim() == "ANY")
            {
                // Now check the next
                var ftxcomponents = EdiSplitter.SplitSegmentExact(nextSegment, CharacterSet, 5);
                if (ftxcomponents[0].Trim() == "FTX" && ftxcomponents[1].Trim() == "AAO")
                {
                    // Looks like an ERP error
                    var error = new CusresFtxSegment(CharacterSet);
                    error.ParseSegment(nextSegment);
                    m_ErrorDetails.Add(error);
                }
                else
                {
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// This parses the RFF segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        private void ParseRffSegment(string segment)
        {
            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);

            var rff = EdiSplitter.SplitElementMinimum(components[1], CharacterSet, 2);

            // Add to the appropriate property
            switch (rff[0].Trim())
            {
                // MRN/CRN 
                case "ABT":
                    CheckFieldIsNull(m_EntryReference);
                    m_EntryReference = new CusresRffEntryNumberSegment(CharacterSet);
                    m_EntryReference.ParseSegment(segment);
                    break;

                // Entry type
                case "ACD":
                    CheckFieldIsNull(m_EntryType);
                    m_EntryType = new CusresReportRffSegment(CharacterSet);
                    m_EntryType.ParseSegment(segment);
                    break;

                // Errored entry type (+AFM) 
                case "AFM":
                    CheckFieldIsNull(m_ErroredEntryIdentifier);
                    m_ErroredEntryIdentifier = new CusresReportRffSegment(CharacterSet);
                    m_ErroredEntryIdentifier.ParseSegment(segment);
                    break;

                // Inventory number 
                case "ACF":
                    CheckFieldIsNull(m_InventorySystemIdentification);
                    m_InventorySystemIdentification = new CusresReportRffSegment(CharacterSet);
                    m_InventorySystemIdentification.ParseSegment(segment);
                    break;

                // User reference 
                case "TN":
                    CheckFieldIsNull(m_UserReference);
                    m_UserReference = new CusresReportRffSegment(CharacterSet);
                    m_UserReference.ParseSegment(segment);
                    break;

                // DUCR 
                case "ABO":
                    CheckFieldIsNull(m_DeclarationUcr);
                    m_DeclarationUcr = new CusresRffUcrSegment(CharacterSet);
                    m_DeclarationUcr.ParseSegment(segment);
                    break;

                // MRN 
                case "AAE":
                    CheckFieldIsNull(m_MovementReferenceNumber);
                    m_MovementReferenceNumber = new CusresRffMrnSegment(CharacterSet);
                    m_MovementReferenceNumber.ParseSegment(segment);
                    break;

                // UCR 
                case "UCN":
                    CheckFieldIsNull(m_MasterUcr);
                    m_MasterUcr = new CusresRffUcrSegment(CharacterSet);
                    m_MasterUcr.ParseSegment(segment);
                    break;

                // Movement reference 
                case "FF":
                    CheckFieldIsNull(m_MovementReference);
                    m_MovementReference = new CusresReportRffSegment(CharacterSet);
                    m_MovementReference.ParseSegment(segment);
                    break;

                // Customs status 
                case "ABS":
                    ParseEntryStatusSegment(segment, "ABS");
                    break;

                // Entry status 
                case "AHZ":
                    ParseEntryStatusSegment(segment, "AHZ");
                    break;
                
                // Previous route of entry 
                case "ABR":
                    CheckFieldIsNull(m_PreviousRouteOfEntry);
                    m_PreviousRouteOfEntry = new CusresReportRffSegment(CharacterSet);
                    m_PreviousRouteOfEntry.ParseSegment(segment);
                    break;
            
                // Invalid/Unrecognised
                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private static void CheckFieldIsNull<T>(T propertyValueToCheck)
            where T : AbstractSegmentBase
        {
            if (propertyValueToCheck != null) 
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture, 
                        Resources.MaximumNumberOfSegmentsExceededForX,
                        "CUSRES"));
            }
        }

        /// <summary>
        /// This parses the RFF+AHZ:A,01N RFF+ABS:A,01N segments
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        /// <param name="segmentType"></param>
        private void ParseEntryStatusSegment(string segment, string segmentType)
        {
            if (m_EntryStatus == null)
            {
                m_EntryStatus = new CusresRffEntryStatusSegment(CharacterSet);
            }

            // All statuses are kept - the customs status and the entry status come in separate segments
            if (segmentType == "ABS")
            {
                if (m_EntryStatus.CustomsStatus == null)
                {
                    m_EntryStatus.ParseSegment(segment);
                }
                else
                {
                    throw new EdiMessageException(
                        string.Format(
                            CultureInfo.InvariantCulture, 
                            Resources.MaximumNumberOfSegmentsExceededForX,
                            "CUSRES"));
                }
            }
            else
            {
                if (m_EntryStatus.Route == null && 
                    m_EntryStatus.EntryStatus == null)
                {
                    m_EntryStatus.ParseSegment(segment);
                }
                else
                {
                    throw new EdiMessageException(
                        string.Format(
                            CultureInfo.InvariantCulture, 
                            Resources.MaximumNumberOfSegmentsExceededForX,
                            "CUSRES"));
                }
            }
        }

        /// <summary>
        /// This parses the NAD segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        private void ParseNadSegment(string segment)
        {
            var components = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            // Add the party details segment to the appropriate property
            switch (components[1].Trim())
            {
                case "WH":
                    CheckFieldIsNull(m_Warehouse);
                    m_Warehouse = new CusresReportWarehouseNadSegment(CharacterSet);
                    m_Warehouse.ParseSegment(segment);
                    break;

                case "CM":
                    CheckFieldIsNull(m_SupervisingOffice);
                    m_SupervisingOffice = new CusresReportSpoffNadSegment(CharacterSet);
                    m_SupervisingOffice.ParseSegment(segment);
                    break;
                case "DT":
                    CheckFieldIsNull(m_Declarant);
                    m_Declarant = new NadDeclarantSegment(CharacterSet);
                    m_Declarant.ParseSegment(segment);
                    break;
                case "PB":
                    CheckFieldIsNull(m_SubmittingTrader);
                    m_SubmittingTrader = new NadSubmittingTraderSegment(CharacterSet);
                    m_SubmittingTrader.ParseSegment(segment);
                    break;
                case "CN":
                    CheckFieldIsNull(m_Consignee);
                    m_Consignee = new NadCustomerSegment(CharacterSet);
                    m_Consignee.ParseSegment(segment);
                    break;
                case "CZ":
                    CheckFieldIsNull(m_Consignor);
                    m_Consignor = new NadCustomerSegment(CharacterSet);
                    m_Consignor.ParseSegment(segment);
                    break;
                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// This parses the LOC segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        private void ParseLocSegment(string segment)
        {
            var components = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);

            switch (components[1].Trim())
            {
                case "14": // After clearance office, or location of goods
                    CheckFieldIsNull(m_GoodsLocation);
                    m_GoodsLocation = new LocGoodsLocationSegment(CharacterSet);
                    m_GoodsLocation.ParseSegment(segment);
                    break;

                case "22": // Export clearance office 
                    CheckFieldIsNull(m_OfficeOfImportExport);
                    m_OfficeOfImportExport = new LocCustomsLocationSegment(CharacterSet);
                    m_OfficeOfImportExport.ParseSegment(segment);
                    break;

                case "43": // Declaration clearance office 
                    CheckFieldIsNull(m_CustomsLocationWhereEntrySubmitted);
                    m_CustomsLocationWhereEntrySubmitted = new LocCustomsLocationSegment(CharacterSet);
                    m_CustomsLocationWhereEntrySubmitted.ParseSegment(segment);
                    break;

                case "76": // Origin/foreign airporft 
                    CheckFieldIsNull(m_ForeignAirport);
                    m_ForeignAirport = new LocGoodsLocationSegment(CharacterSet);
                    m_ForeignAirport.ParseSegment(segment);
                    break;

                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// This parses an FTX segment
        /// </summary>
        /// <param name="segment"></param>
        private void ParseFtxSegment(string segment)
        {
            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);

            if (components[1].Trim() != "CUS")
            {
                // Ignore
                return;
            }

            var messageFtx = new CusresReportFtxSegment(CharacterSet);
            messageFtx.ParseSegment(segment);

            m_ReportMessages.Add(messageFtx);
        }

        /// <summary>
        /// This parses the DTM Segment, sets the appropriate property with the value
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        private void ParseDtmSegment(string segment)
        {
            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            var dtm = EdiSplitter.SplitElementExact(components[1], CharacterSet, 3);

            switch (dtm[0].Trim())
            {
                case "222":
                    CheckFieldIsNull(m_DateTraderPresentDocumentsToCustoms);
                    m_DateTraderPresentDocumentsToCustoms = new CusresDtmSegment(CharacterSet);
                    m_DateTraderPresentDocumentsToCustoms.ParseSegment(segment);
                    break;

                case "148":
                    CheckFieldIsNull(m_EntryAcceptance);
                    m_EntryAcceptance = new CusresDtmSegment(CharacterSet);
                    m_EntryAcceptance.ParseSegment(segment);
                    break;

                case "178":
                    CheckFieldIsNull(m_GoodsArrival);
                    m_GoodsArrival = new CusresDtmSegment(CharacterSet);
                    m_GoodsArrival.ParseSegment(segment);
                    break;

                case "189":
                    CheckFieldIsNull(m_GoodsDeparted);
                    m_GoodsDeparted = new CusresDtmSegment(CharacterSet);
                    m_GoodsDeparted.ParseSegment(segment);
                    break;

                case "204":
                    CheckFieldIsNull(m_PermissionToProgress);
                    m_PermissionToProgress = new CusresDtmSegment(CharacterSet);
                    m_PermissionToProgress.ParseSegment(segment);
                    break;
                    
                default:
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// This parses the cnt segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="messageContent"></param>
        /// <returns></returns>
        private string ParseCntSegment(string messageContent)
        {
            // delmits the document: (Message - CNT)
            var msgSegments = DelimitSegments(messageContent, "CNT");

            if (msgSegments.Length > 2)
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture, 
                        Resources.MaximumNumberOfSegmentsExceededForX,
                        "CUSRES"));
            }

            m_Packages = new CntSegment(CharacterSet);
            m_Packages.ParseSegment(msgSegments[1]);

            // Return the un-parsed segment for additional processing
            return msgSegments[0];
        }

        /// <summary>
        /// This parses the Doc Segments
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="messageContent"></param>
        /// <returns></returns>
        private string ParseDocSegments(string messageContent)
        {
            // delmits the document: (Message - CST) | (DOC) | (DOC)
            var msgSegments = DelimitSegments(messageContent, "DOC");

            for (var i = 1; i < msgSegments.Length; i++)
            {
                var documentSegment = new CusresReportDocSegment(CharacterSet);
                documentSegment.ParseSegment(msgSegments[i]);
                m_Documents.Add(documentSegment);
            }

            // Return the un-parsed segment for additional processing
            return msgSegments[0];
        }

        /// <summary>
        /// This parses the Cst Segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="messageContent"></param>
        /// <returns></returns>
        private string ParseCstSegments(string messageContent)
        {
            // delmits the document: (Message - CST) | (CST) | (CST)
            var msgSegments = DelimitSegments(messageContent, "CST");

            for (var i = 1; i < msgSegments.Length; i++)
            {
                var itemSegment = new CusresCstSegment(CharacterSet);
                itemSegment.ParseSegment(msgSegments[i]);
                m_Items.Add(itemSegment);
            }

            // Return the un-parsed segment for additional processing
            return msgSegments[0];
        }

        /// <summary>
        /// Dlimits the segments
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="messageContent"></param>
        /// <param name="segmentType"></param>
        /// <returns></returns>
        private string[] DelimitSegments(string messageContent, string segmentType)
        {
            var delimiter = new[] { segmentType + "" + CharacterSet.IS3 };
            var segments = messageContent.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 1; i < segments.Length; i++)
            {
                segments[i] = segments[i].Insert(0, delimiter[0]);
            }

            return segments;
        }

        /// <summary>
        /// Ensures the message contains the mandatory segments - BGM and RFF
        /// </summary>
        /// <param name="messageContent"></param>
        /// <returns></returns>
        private bool MessageContainsMandatorySegments(string messageContent)
        {
            return (messageContent.Contains("BGM" + CharacterSet.IS3) && messageContent.Contains("RFF" + CharacterSet.IS3));
        }
    }
}
