/*
 * Builds and parses a text status update made of one header line, one consignment line and one
 * status segment line, where an OSI segment may run onto a second line. When building,
 * BuildCargoImpContent checks that a segment exists, then writes "FSU/" plus the version, the
 * consignment's own text and the segment's line, each followed by Environment.NewLine. When
 * parsing, ParseCargoImpContent splits on newlines, reads the version from the header, passes the
 * second line to the consignment, and picks a segment class from the first three characters of the
 * third line before passing the text to it. The Add methods and the parser share m_SegmentDetail
 * and m_SegmentType, and an instance holds at most one segment, so a second Add, or a parse after
 * an Add, throws.
 */
namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsu
{
    using System;
    using System.Globalization;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    /// <summary>Concrete message for the FSU status update. This message can be serialized</summary>
    [Serializable]
    public class FsuMessage : CargoImpMessageBase
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so building and parsing both work on
        /// this same consignment object.
        /// </summary>
        private readonly FsuConsignment m_ConsignmentDetail;

        /// <summary>
        /// Null until an Add method runs, either called directly or from parsing; once it is set,
        /// ValidateNoSegmentAssigned blocks any replacement.
        /// </summary>
        private ICargoImpSegment m_SegmentDetail;

        /// <summary>
        /// Records which Add method filled the segment; several codes share one segment class (ARR
        /// and AWR both use CargoImpFsaFsuStatusDetailSegment), so this field is what tells them
        /// apart.
        /// </summary>
        private string m_SegmentType;

        /// <summary>
        /// Used by GetMessageHeader when building; ParseMessageHeader overwrites it with whatever
        /// text follows the first four characters of the header. MessageReleaseVersion is set to
        /// "6" separately and does not follow this field.
        /// </summary>
        private string m_Version = "6";

        public FsuConsignment ConsignmentDetail
        {
            get { return m_ConsignmentDetail; }
        }

        public ICargoImpSegment SegmentDetail
        {
            get { return m_SegmentDetail; }
        }

        public string SegmentType
        {
            get { return m_SegmentType; }
        }

        public string Version
        {
            get { return m_Version; }
        }

        /// <summary>
        /// Assigned only by ParseCargoImpContent and holds the non-empty lines it found; it stays
        /// null for a message built in code.
        /// </summary>
        public string[] MessageLines { get; set; }
        
        #region Constructor

        public FsuMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_ConsignmentDetail = new FsuConsignment();
        }

        #endregion

        /// <summary>
        /// The base defaults are applied first, so each assignment below overrides whatever the
        /// base set for that property; SyntaxIdentifier joins "UNO" with the suffix supplied by the
        /// character set.
        /// </summary>
        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            AssociationAssignedCode = "IATA";
            ControllingAgency = "Z1";
            MessageReleaseVersion = "6";
            MessageType = "CIMFSU";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            Directory = "0";
        }

        #region parsing methods

        protected override string BuildCargoImpContent()
        {
            // Throws before any text is built; without this check, BuildLine on a null segment
            // would fail with a less useful exception.
            ValidatePopulatedProperties();

            var stringBuilder = new System.Text.StringBuilder();

            // Each of the three parts is followed by a newline, so the result ends with one; when
            // parsed, RemoveEmptyEntries drops that trailing empty entry. With version "6" the
            // first line is "FSU/6".
            stringBuilder.Append(GetMessageHeader());
            stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append(m_ConsignmentDetail.BuildConsignment());
            stringBuilder.Append(Environment.NewLine);

            stringBuilder.Append(m_SegmentDetail.BuildLine());
            stringBuilder.Append(Environment.NewLine);

            return stringBuilder.ToString();
        }

        private string GetMessageHeader()
        {
            return "FSU/" + m_Version;
        }

        /// <summary>Checks that the segment detail has been populated</summary>
        /// <exception cref="EdiMessageException"></exception>
        private void ValidatePopulatedProperties()
        {
            if (m_SegmentDetail == null)
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.InsufficientDataToBuildMessageX,
                        "FSU"));
            }
        }

        /// <summary>
        /// Rejects empty input first, then needs at least three non-empty lines: the header, the
        /// consignment and the segment.
        /// </summary>
        protected override void ParseCargoImpContent(string cargoImpContent)
        {
            if (string.IsNullOrEmpty(cargoImpContent))
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.ErrorParsingX,
                        "FSU"));
            }

            // Splits only on Environment.NewLine and drops blank lines, so the indexes below count
            // non-empty lines only. Text that uses a different line ending stays as a single line
            // and fails the length check.
            var messageLines = cargoImpContent.Split(
                new[] { Environment.NewLine },
                StringSplitOptions.RemoveEmptyEntries);

            // Stored before the length check, so content rejected as too short still leaves its
            // lines here.
            MessageLines = messageLines;

            if (messageLines.Length < 3)
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.ErrorParsingX,
                        "FSU"));
            }

            // The order matters: the version comes from the first line, the consignment from the
            // second and the segment from the third, and any lines after the fourth are never
            // read.
            ParseMessageHeader(messageLines[0]);

            m_ConsignmentDetail.ParseConsignment(messageLines[1]);

            ParseSegment(messageLines);
        }

        private void ParseSegment(string[] messageLines)
        {
            // Expects the third line to be at least three characters long, since Substring throws
            // otherwise; for example "DEP/..." gives "DEP".
            string segmentType = messageLines[2].Substring(0, 3);

            // The segment object must exist before its text is parsed; going through the Add
            // methods also sets m_SegmentType and enforces the one-segment rule.
            GenerateSegment(segmentType);

            // Only OSI may continue onto the fourth line; for every other code the fourth line is
            // ignored.
            if (segmentType == "OSI")
            {
                ParseOtherServiceInformation(messageLines);
            }
            else
            {
                m_SegmentDetail.ParseLine(messageLines[2]);
            }
        }

        private void ParseOtherServiceInformation(string[] messageLines)
        {
            if (messageLines.Length > 3)
            {
                // Rejoins the third and fourth lines with Environment.NewLine so the free-text
                // segment receives both.
                m_SegmentDetail.ParseLine(messageLines[2] + Environment.NewLine + messageLines[3]);
            }
            else
            {
                m_SegmentDetail.ParseLine(messageLines[2]);
            }
        }

        private void GenerateSegment(string segmentType)
        {
            // Maps each three-letter code to its Add method, so the Add method alone decides which
            // segment class is created and which code is recorded.
            switch (segmentType)
            {
                case "RCS":
                    AddReceivedFromShipper();
                    break;

                case "RCT":
                    AddReceivedFromCarrier();
                    break;

                case "RCF":
                    AddArrived();
                    break;

                case "BKD":
                    AddBooked();
                    break;

                case "MAN":
                    AddManifested();
                    break;

                case "DEP":
                    AddDeparted();
                    break;

                case "PRE":
                    AddPreparedForLoading();
                    break;

                case "TRM":
                    AddManifestedAndOrTransferred();
                    break;

                case "TFD":
                    AddTransferredCarrier();
                    break;

                case "NFD":
                    AddNotified();
                    break;

                case "AWD":
                    AddDocumentationDelivered();
                    break;

                case "CCD":
                    AddCustomsCleared();
                    break;

                case "DLV":
                    AddConsignmentDelivered();
                    break;

                case "DIS":
                    AddDiscrepancy();
                    break;

                case "CRC":
                    AddReportedCustoms();
                    break;

                case "DDL":
                    AddDeliveredToDoor();
                    break;

                case "OSI":
                    AddOtherServiceInfo();
                    break;

                case "ARR":
                    AddArrStatusDetail();
                    break;

                case "AWR":
                    AddAwrStatusDetail();
                    break;

                case "FOH":
                    AddFohStatusDetail();
                    break;

                // Unknown codes throw before any segment is created, so m_SegmentDetail stays
                // null.
                default:
                    throw new EdiMessageException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            Resources.ErrorParsingX,
                            "FSU"));
            }
        }

        private void ParseMessageHeader(string segment)
        {
            // Skips the first four characters without checking them and trims the rest; "FSU/6 "
            // gives "6". A header shorter than four characters makes Substring throw.
            m_Version = segment.Substring(4).Trim();
        }

        /// <summary>
        /// Guards every Add method, so calling a second Add, or parsing into an instance that
        /// already has a segment, throws MaximumNumberOfSegmentsExceededForX.
        /// </summary>
        private void ValidateNoSegmentAssigned()
        {
            if (m_SegmentDetail != null)
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.MaximumNumberOfSegmentsExceededForX,
                        "FSU"));
            }
        }

        /// <summary>
        /// Each Add method follows the same steps: check that no segment is set, create the
        /// segment, store it, record its code, and return it so the caller can fill its fields
        /// before building.
        /// </summary>
        public ICargoImpSegment AddArrived()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuRcfArrivedSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "RCF";
            return segment;
        }

        public ICargoImpSegment AddBooked()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuBkdBookedSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "BKD";
            return segment;
        }

        public ICargoImpSegment AddCustomsCleared()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuCcdCustomsClearedSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "CCD";
            return segment;
        }

        public ICargoImpSegment AddDeliveredToDoor()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuDdlStatusDetailSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "DDL";
            return segment;
        }

        public ICargoImpSegment AddDeparted()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuDepDepartedSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "DEP";
            return segment;
        }

        public ICargoImpSegment AddDiscrepancy()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuDisDiscrepancySegment();
            m_SegmentDetail = segment;
            m_SegmentType = "DIS";
            return segment;
        }

        public ICargoImpSegment AddDocumentationDelivered()
        {
            ValidateNoSegmentAssigned();
            // AWD, NFD, RCS and DLV share CargoImpFsaFsuAirportAndDetailSegment, which takes the
            // code as a constructor argument.
            ICargoImpSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("AWD");
            m_SegmentDetail = segment;
            m_SegmentType = "AWD";
            return segment;
        }

        public ICargoImpSegment AddManifested()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuManManifestedSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "MAN";
            return segment;
        }

        public ICargoImpSegment AddManifestedAndOrTransferred()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuTrmManifestedAndOrTransferredSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "TRM";
            return segment;
        }

        public ICargoImpSegment AddNotified()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("NFD");
            m_SegmentDetail = segment;
            m_SegmentType = "NFD";
            return segment;
        }

        public ICargoImpSegment AddOtherServiceInfo()
        {
            ValidateNoSegmentAssigned();
            // OSI is the only code that uses the free-text segment, and ParseSegment may give it
            // two lines joined by a newline.
            ICargoImpSegment segment = new CargoImpFreeTextSegment("OSI");
            m_SegmentDetail = segment;
            m_SegmentType = "OSI";
            return segment;
        }

        public ICargoImpSegment AddPreparedForLoading()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuPrePreparedForLoadingSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "PRE";
            return segment;
        }

        public ICargoImpSegment AddReceivedFromCarrier()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuRctReceivedFromCarrierSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "RCT";
            return segment;
        }

        public ICargoImpSegment AddReceivedFromShipper()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("RCS");
            m_SegmentDetail = segment;
            m_SegmentType = "RCS";
            return segment;
        }

        public ICargoImpSegment AddReportedCustoms()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuCrcReportedCustomsSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "CRC";
            return segment;
        }

        public ICargoImpSegment AddTransferredCarrier()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuTfdTransferredCarrierSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "TFD";
            return segment;
        }

        public ICargoImpSegment AddConsignmentDelivered()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("DLV");
            m_SegmentDetail = segment;
            m_SegmentType = "DLV";
            return segment;
        }

        public ICargoImpSegment AddArrStatusDetail()
        {
            ValidateNoSegmentAssigned();
            // ARR and AWR create the same segment class; only m_SegmentType differs.
            ICargoImpSegment segment = new CargoImpFsaFsuStatusDetailSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "ARR";
            return segment;
        }

        public ICargoImpSegment AddAwrStatusDetail()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuStatusDetailSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "AWR";
            return segment;
        }

        public ICargoImpSegment AddFohStatusDetail()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuFohStatusDetailSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "FOH";
            return segment;
        }

        /// <summary>
        /// Creates the same segment class and records the same "DDL" code as AddDeliveredToDoor;
        /// GenerateSegment calls AddDeliveredToDoor for "DDL".
        /// </summary>
        public ICargoImpSegment AddDdlStatusDetail()
        {
            ValidateNoSegmentAssigned();
            ICargoImpSegment segment = new CargoImpFsaFsuDdlStatusDetailSegment();
            m_SegmentDetail = segment;
            m_SegmentType = "DDL";
            return segment;
        }

        #endregion
    }
}
