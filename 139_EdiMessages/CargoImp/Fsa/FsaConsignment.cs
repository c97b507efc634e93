using System;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.Common;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa
{
    /// <summary>
    /// Class used to create FSA consignments
    /// </summary>
    [Serializable()]
    public class FsaConsignment
    {
        private Collection<CargoImpFsaFsuAirportAndDetailSegment> m_ReceivedFromShipper = new Collection<CargoImpFsaFsuAirportAndDetailSegment>();

        // Contains a collection of Received from Carrier/Shipper (RCT) segments
        private Collection<CargoImpFsaFsuRctReceivedFromCarrierSegment> m_ReceivedFromCarrier = new Collection<CargoImpFsaFsuRctReceivedFromCarrierSegment>();

        // Contains a collection of Received from Arrived (RCF) segments
        private Collection<CargoImpFsaFsuRcfArrivedSegment> m_Arrived = new Collection<CargoImpFsaFsuRcfArrivedSegment>();

        // Contains a collection of Booked (BKD) segments
        private Collection<CargoImpFsaFsuBkdBookedSegment> m_Booked = new Collection<CargoImpFsaFsuBkdBookedSegment>();

        // Contains a collection of Manifested (MAN) segment
        private Collection<CargoImpFsaFsuManManifestedSegment> m_Manifested = new Collection<CargoImpFsaFsuManManifestedSegment>();

        // Contains a collection of Departed (DEP) segments
        private Collection<CargoImpFsaFsuDepDepartedSegment> m_Departed = new Collection<CargoImpFsaFsuDepDepartedSegment>();

        // Contains a collection of Prepared for Loading (PRE) segments
        private Collection<CargoImpFsaFsuPrePreparedForLoadingSegment> m_PreparedForLoading = new Collection<CargoImpFsaFsuPrePreparedForLoadingSegment>();

        // Contains a collection of Manifested and/or transferred (TRM) segments
        private Collection<CargoImpFsaFsuTrmManifestedAndOrTransferredSegment> m_ManifestedAndOrTransferred = new Collection<CargoImpFsaFsuTrmManifestedAndOrTransferredSegment>();

        // Contains a collection of Transferred to Carrier (TFD) segments
        private Collection<CargoImpFsaFsuTfdTransferredCarrierSegment> m_TransferredCarrier = new Collection<CargoImpFsaFsuTfdTransferredCarrierSegment>();

        // Contains a collection of Notified (NFD) segments
        private Collection<CargoImpFsaFsuAirportAndDetailSegment> m_Notified = new Collection<CargoImpFsaFsuAirportAndDetailSegment>();

        // Contains a collection of Documentation Delivered (AWD) segments
        private Collection<CargoImpFsaFsuAirportAndDetailSegment> m_DocumentationDelivered = new Collection<CargoImpFsaFsuAirportAndDetailSegment>();

        // Contains a collection of Customs Cleared (CCD) segment
        private Collection<CargoImpFsaFsuCcdCustomsClearedSegment> m_CustomsCleared = new Collection<CargoImpFsaFsuCcdCustomsClearedSegment>();

        // Contains a collection of Consignment Delivered (DLV) segments
        private Collection<CargoImpFsaFsuAirportAndDetailSegment> m_ConsignmentDelivered = new Collection<CargoImpFsaFsuAirportAndDetailSegment>();

        // Contains a collection of Discrepancy (DIS) segments
        private Collection<CargoImpFsaFsuDisDiscrepancySegment> m_Discrepancy = new Collection<CargoImpFsaFsuDisDiscrepancySegment>();

        // Contains a collection of Reported Customs (CRC) segments
        private Collection<CargoImpFsaFsuCrcReportedCustomsSegment> m_ReportedCustoms = new Collection<CargoImpFsaFsuCrcReportedCustomsSegment>();

        // Contains a collection of Delivered To Door (DDL) segments
        private Collection<CargoImpFsaFsuAirportAndDetailSegment> m_DeliveredToDoor = new Collection<CargoImpFsaFsuAirportAndDetailSegment>();

        // Contains the Other Service Information (OSI) segment
        private CargoImpFreeTextSegment m_OtherServiceInfo;

        #region Properties

        private string m_AirlinePrefix;
        /// <summary>
        /// Airline prefix code
        /// </summary>
        [ValidRegex("^([A-Za-z]{3}|[0-9]{3})$")]
        public string AirlinePrefix
        {
            get { return m_AirlinePrefix; }
            set
            {
                if (value == null)
                {
                    m_AirlinePrefix = null;
                }
                else
                {
                    m_AirlinePrefix = value.ToUpper(CultureInfo.InvariantCulture);
                }
            }
        }

        private string m_AirWaybillNumber;
        /// <summary>
        /// Airline waybill number
        /// </summary>
        [ValidRegex("^[0-9]{8}$")]
        public string AirWaybillNumber
        {
            get { return m_AirWaybillNumber; }
            set
            {
                if (value == null)
                {
                    m_AirWaybillNumber = null;
                }
                else
                {
                    m_AirWaybillNumber = value.ToUpper(CultureInfo.InvariantCulture);
                }
            }
        }
        
        private string m_OriginCode;
        /// <summary>
        /// Origin station code
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$", true)]
        public string OriginCode
        {
            get { return m_OriginCode; }
            set
            {
                if (value == null)
                {
                    m_OriginCode = null;
                }
                else
                {
                    m_OriginCode = value.ToUpper(CultureInfo.InvariantCulture);
                }
            }
        }

        private string m_DestinationCode;
        /// <summary>
        /// Destination station code
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$", true)]
        public string DestinationCode
        {
            get { return m_DestinationCode; }
            set
            {
                if (value == null)
                {
                    m_DestinationCode = null;
                }
                else
                {
                    m_DestinationCode = value.ToUpper(CultureInfo.InvariantCulture);
                }
            }
        }

        private string m_NumberOfPieces;
        /// <summary>
        /// Number of pieces
        /// </summary>
        [ValidRegex("^[0-9]{1,4}$", true)]
        public string NumberOfPieces
        {
            get { return m_NumberOfPieces; }
            set { m_NumberOfPieces = value; }
        }

        private string m_TotalPieces;
        /// <summary>
        /// Total number of pieces
        /// </summary>
        [ValidRegex("^[0-9]{1,4}$", true)]
        public string TotalPieces
        {
            get { return m_TotalPieces; }
            set { m_TotalPieces = value; }
        }

        private string m_ShipmentDescriptionCode;
        /// <summary>
        /// The shipment description code - T, M, E, C or P
        /// </summary>
        [ValidRegex("^T$|^M$|^E$|^C$|^P$", true)]
        public string ShipmentDescriptionCode
        {
            get { return m_ShipmentDescriptionCode; }
            set
            {
                if (value == null)
                {
                    m_ShipmentDescriptionCode = null;
                }
                else
                {
                    m_ShipmentDescriptionCode = value.ToUpper(CultureInfo.InvariantCulture);
                }
            }
        }

        private string m_TotalShipmentDescriptionCode;
        /// <summary>
        /// The shipment description code for a total shipment release - T, M, E, C or P
        /// </summary>
        [ValidRegex("^T$|^M$|^E$|^C$|^P$", true)]
        public string TotalShipmentDescriptionCode
        {
            get { return m_TotalShipmentDescriptionCode; }
            set
            {
                if (value == null)
                {
                    m_TotalShipmentDescriptionCode = null;
                }
                else
                {
                    m_TotalShipmentDescriptionCode = value.ToUpper(CultureInfo.InvariantCulture);
                }
            }
        }

        // Contains the WeightDetail class - note: Weight is of code T, actual gross weight.
        private CargoImpWeight m_WeightDetail;
        /// <summary>
        /// Weight detail
        /// </summary>
        public CargoImpWeight WeightDetail
        {
            get { return m_WeightDetail; }
        }

        /// <summary>
        /// Read only collection of Received from Shipper (RCS) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment> ReceivedFromShipper
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_ReceivedFromShipper); }
        }

        /// <summary>
        /// Read only collection of Received from Carrier (RCT) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuRctReceivedFromCarrierSegment> ReceivedFromCarrier
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuRctReceivedFromCarrierSegment>(m_ReceivedFromCarrier); }
        }

        /// <summary>
        /// Read only collection of Arrived (RCF) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuRcfArrivedSegment> Arrived
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuRcfArrivedSegment>(m_Arrived); }
        }

        /// <summary>
        /// Read only collection of Booked (BKD) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuBkdBookedSegment> Booked
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuBkdBookedSegment>(m_Booked); }
        }

        /// <summary>
        /// Read only collection of Manifested (MAN) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuManManifestedSegment> Manifested
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuManManifestedSegment>(m_Manifested); }
        }

        /// <summary>
        /// Read only collection of Departed (DEP) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuDepDepartedSegment> Departed
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuDepDepartedSegment>(m_Departed); }
        }

        /// <summary>
        /// Read only collection of Prepared for Loading (PRE) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuPrePreparedForLoadingSegment> PreparedForLoading
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuPrePreparedForLoadingSegment>(m_PreparedForLoading); }
        }

        /// <summary>
        /// Read only collection of Manifested and/or transfered (TRM) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuTrmManifestedAndOrTransferredSegment> ManifestedAndOrTransferred
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuTrmManifestedAndOrTransferredSegment>(m_ManifestedAndOrTransferred); }
        }

        /// <summary>
        /// Read only collection of Tranferred to Carrier (TFD) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuTfdTransferredCarrierSegment> TransferredCarrier
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuTfdTransferredCarrierSegment>(m_TransferredCarrier); }
        }

        /// <summary>
        /// Read only collection of Notified (NFD) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment> Notified
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_Notified); }
        }

        /// <summary>
        /// Read only collection of documentation delivered (AWD) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment> DocumentationDelivered
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_DocumentationDelivered); }
        }

        /// <summary>
        /// Read only collection of Customs Cleared (CCD) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuCcdCustomsClearedSegment> CustomsCleared
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuCcdCustomsClearedSegment>(m_CustomsCleared); }
        }

        /// <summary>
        /// Read only collection of Consignment Delivered (DLV) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment> ConsignmentDelivered
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_ConsignmentDelivered); }
        }

        /// <summary>
        /// Read only collection of Discrepancy (DIS) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuDisDiscrepancySegment> Discrepancy
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuDisDiscrepancySegment>(m_Discrepancy); }
        }

        /// <summary>
        /// Read only collection of Reported Customs (CRC) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuCrcReportedCustomsSegment> ReportedCustoms
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuCrcReportedCustomsSegment>(m_ReportedCustoms); }
        }

        /// <summary>
        /// Read only collection of Delivered To Door (DDL) segments
        /// </summary>
        public ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment> DeliveredToDoor
        {
            get { return new ReadOnlyCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_DeliveredToDoor); }
        }

        /// <summary>
        /// Other Service Information (OSI) segment
        /// </summary>
        public CargoImpFreeTextSegment OtherServiceInfo
        {
            get { return m_OtherServiceInfo; }
        }

        #endregion

        internal FsaConsignment()
        { 
            m_WeightDetail = new CargoImpWeight();
        }

        #region Parsing methods

        /// <summary>
        /// Deal with the consignment header line
        /// </summary>
        /// <param name="segmentString">the consignment header line to parse</param>
        private void ParseConsignmentDetail(string segmentString)
        {
            // Airline code = 1-3
            m_AirlinePrefix = segmentString.Substring(0, 3);

            // Air Waybill No = 5-12
            m_AirWaybillNumber = segmentString.Substring(4, 8);

            // Ports of origin and destination
            int i = 12;
            if (segmentString.Length > i)
            {
                i += ParsePorts(segmentString, i) + 1;
            }

            // Pieces and weight
            if (segmentString.Length > i)
            {
                i += ParsePiecesAndWeight(segmentString, i);
            }

            // Total shipment release code and pieces
            if (segmentString.Length > i && this.ShipmentDescriptionCode == "P")
            {
                m_TotalShipmentDescriptionCode = segmentString.Substring(i, 1);
                i += 1;
                m_TotalPieces = CargoImpHelperFunctions.ParsePieces(segmentString, i);
            }
        }

        /// <summary>
        /// Parses the origin and destination codes
        /// </summary>
        /// <param name="lineToParse">line to parse</param>
        /// <param name="startPosition">start position</param>
        /// <returns>Returns number of parsed characters</returns>
        private int ParsePorts(string lineToParse, int startPosition)
        {
            int i = startPosition;

            if (lineToParse.Length > i && RegexLibrary.TestValid("^[a-zA-Z]*$", lineToParse.Substring(i, 1)))
            {
                // Origin code
                m_OriginCode = lineToParse.Substring(i, 3);
                i += 3;

                // Destination code
                m_DestinationCode = lineToParse.Substring(i, 3);
                i += 3;
            }

            return i - startPosition;
                
        }

        /// <summary>
        /// Parses the pieces and weight
        /// </summary>
        /// <param name="lineToParse">line to parse</param>
        /// <param name="startPosition">start position</param>
        /// <returns>Returns number of parsed characters</returns>
        private int ParsePiecesAndWeight(string lineToParse, int startPosition)
        {
            int i = startPosition;

            // Shipment Description Code
            m_ShipmentDescriptionCode = lineToParse.Substring(i, 1);
            i += 1;

            // Number of pieces
            this.NumberOfPieces = CargoImpHelperFunctions.ParsePieces(lineToParse, i);
            i += this.NumberOfPieces.Length;

            // Weight detail
            if (lineToParse.Length > i)
            {
                i += this.WeightDetail.ParseWeight(lineToParse, i);
            }

            return i - startPosition;
        }

        #endregion

        #region Build methods

        /// <summary>
        /// Builds a string containing all the segments in the collection
        /// </summary>
        /// <typeparam name="T">Type of segments in the collection</typeparam>
        /// <param name="segments">Collection of segments to write</param>
        /// <returns>A string containing the segments of the collection</returns>
        private static string BuildFromCollection<T>(Collection<T> segments) where T : ICargoImpSegment
        {
            StringBuilder result = new StringBuilder();

            foreach (T segment in segments)
            {
                ICargoImpSegment cargoImpSegment = (ICargoImpSegment)segment;
                result.Append(cargoImpSegment.BuildLine());
                result.Append(Environment.NewLine);
            }

            return result.ToString();
        }


        /// <summary>
        /// Checks to see if Consignment object only has OSI segment info and nothing else; this would cause the 
        /// output to be corrupted.
        /// </summary>
        /// <returns>Returns true if the segments only contains OSI info.  Returns false for any other condition.</returns>
        private bool CheckForJustOtherServiceInformation()
        {
            if (m_ReceivedFromShipper.Count == 0 &
                m_ReceivedFromCarrier.Count == 0 &
                m_Arrived.Count == 0 &
                m_Booked.Count == 0 &
                m_Manifested.Count == 0 &
                m_Departed.Count == 0 &
                m_PreparedForLoading.Count == 0 &
                m_ManifestedAndOrTransferred.Count == 0 &
                m_TransferredCarrier.Count == 0 &
                m_Notified.Count == 0 &
                m_DocumentationDelivered.Count == 0 &
                m_CustomsCleared.Count == 0 &
                m_ConsignmentDelivered.Count == 0 &
                m_Discrepancy.Count == 0 &
                m_ReportedCustoms.Count == 0 &
                m_DeliveredToDoor.Count == 0 &
                this.OtherServiceInfo != null
                )
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        private bool ValidateMandatoryFieldsExist()
        {
            // Validate this class
            PropertyValidator.Validate(this);

            // and the sub class
            PropertyValidator.Validate(m_WeightDetail);

            return CheckForJustOtherServiceInformation();
        }
        #endregion

        #region Process segments

        private void HandleConsignOrUnknownSegment(string segmentString)
        {
            if (RegexLibrary.TestValid(@"^\d+$", segmentString.Substring(0, 1)))
            {
                ParseConsignmentDetail(segmentString);
            }
        }

        private string BuildConsignmentDetail()
        {
            StringBuilder result = new StringBuilder();

            // this is used to just allow OSI information with a valid mandatory segment field
            bool isOsiInformationOnly = ValidateMandatoryFieldsExist();

            // Mandatory fields - cannot be left out
            result.Append(GetMandatoryDetails());

            // Optional fields for the cargo segment
            result.Append(GetOptionalDetails(isOsiInformationOnly));

            return result.ToString();
        }
        private string GetOptionalDetails(bool osiInformationOnly)
        {
            StringBuilder result = new StringBuilder();
            if (!osiInformationOnly)
            {
                result.Append(GetOriginDestinationDetails());
                result.Append(GetQuantityDetails());
                result.Append(WeightDetail.BuildWeight());
                result.Append(GetTotalShipmentDescriptionDetail());
            }
            return result.ToString();
        }
        private string GetMandatoryDetails()
        {
            StringBuilder result = new StringBuilder();
            result.Append(this.AirlinePrefix);
            result.Append("-");
            result.Append(this.AirWaybillNumber);
            return result.ToString();
        }
        
        private string GetTotalShipmentDescriptionDetail()
        {
            StringBuilder result = new StringBuilder();
            if (this.ShipmentDescriptionCode == "P")
            {
                // total shipment release
                result.Append(this.TotalShipmentDescriptionCode);
                result.Append(this.TotalPieces);
            }
            return result.ToString();
        }
        private string GetQuantityDetails()
        {
            StringBuilder result = new StringBuilder();
            if (this.NumberOfPieces != null)
            {
                result.Append("/");
                result.Append(this.ShipmentDescriptionCode);
                result.Append(this.NumberOfPieces);
            }
            return result.ToString();
        }
        private string GetOriginDestinationDetails()
        {
            StringBuilder result = new StringBuilder();
            if (!string.IsNullOrEmpty(this.OriginCode))
            {
                result.Append(this.OriginCode);
                result.Append(this.DestinationCode);
            }
            return result.ToString();
        }
        private void ProcessSegmentString(string segmentString, string[] segmentStrings)
        {
            // the cargo segment to assign the parsed string to
            ICargoImpSegment segmentToAssignTo = m_OtherServiceInfo;

            // indicates if it's a OSI segment to deal with
            bool isOSISegment = false;

            // indicates whether we have dealt with the cargo segment
            bool assignCargoSegment = true;

            // Determine the segment type
            switch (segmentString.Substring(0, 3))
            {
                case "RCS":
                    // Consignment from sender
                    segmentToAssignTo = this.AddReceivedFromShipper();
                    break;
                case "RCT":
                    // Received from Carrier
                    segmentToAssignTo = this.AddReceivedFromCarrier();
                    break;
                case "RCF":
                    // Arrived - carried on RCT flight
                    segmentToAssignTo = this.AddArrived();
                    break;
                case "BKD":
                    // Booked
                    segmentToAssignTo = this.AddBooked();
                    break;
                case "MAN":
                    // Manifested for RCT flight
                    segmentToAssignTo = this.AddManifested();
                    break;
                case "DEP":
                    // Departed - carried on RCT flight
                    segmentToAssignTo = this.AddDeparted();
                    break;
                case "PRE":
                    // Prepared for loading
                    segmentToAssignTo = this.AddPreparedForLoading();
                    break;
                case "TRM":
                    // Manifested and/or transferred
                    segmentToAssignTo = this.AddManifestedAndOrTransferred();
                    break;
                case "TFD":
                    // Transferred to carrier (3L/4L)
                    segmentToAssignTo = this.AddTransferredCarrier();
                    break;
                case "NFD":
                    // Notified
                    segmentToAssignTo = this.AddNotified();
                    break;
                case "AWD":
                    // Documentation delivered
                    segmentToAssignTo = this.AddDocumentationDelivered();
                    break;
                case "CCD":
                    // Customs cleared
                    segmentToAssignTo = this.AddCustomsCleared();
                    break;
                case "DLV":
                    // Consignment Delivered
                    segmentToAssignTo = this.AddConsignmentDelivered();
                    break;
                case "DIS":
                    // Discrepancy
                    segmentToAssignTo = this.AddDiscrepancy();
                    break;
                case "CRC":
                    // Reported Customs
                    segmentToAssignTo = this.AddReportedCustoms();
                    break;
                case "DDL":
                    // Delivered to door
                    segmentToAssignTo = this.AddDeliveredToDoor();
                    break;
                case "OSI":
                    // Other Service Information
                    this.AddOtherServiceInfo();
                    isOSISegment = true;
                    break;
                default:
                    HandleConsignOrUnknownSegment(segmentString);
                    assignCargoSegment = false;
                    break;
            }

            if (assignCargoSegment)
            {
                if (isOSISegment)
                {
                    int nextIndex = Array.IndexOf(segmentStrings, segmentString) + 1;
                    if (nextIndex > 0 && nextIndex < segmentStrings.Length && segmentStrings[nextIndex].StartsWith("/", StringComparison.Ordinal))
                    {
                        this.OtherServiceInfo.ParseLine(segmentString + Environment.NewLine + segmentStrings[nextIndex]);
                    }
                    else
                    {
                        this.OtherServiceInfo.ParseLine(segmentString);
                    }
                }
                else
                {
                    segmentToAssignTo.ParseLine(segmentString);
                }
            }
        }
        #endregion

        #region Add methods

        /// <summary>
        /// Adds a Received from Sender (RCS) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuAirportAndDetailSegment object</returns>
        public CargoImpFsaFsuAirportAndDetailSegment AddReceivedFromShipper()
        {
            CargoImpFsaFsuAirportAndDetailSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("RCS");
            m_ReceivedFromShipper.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Received from Carrier (RCT) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuRctSegment object</returns>
        public CargoImpFsaFsuRctReceivedFromCarrierSegment AddReceivedFromCarrier()
        {
            CargoImpFsaFsuRctReceivedFromCarrierSegment segment = new CargoImpFsaFsuRctReceivedFromCarrierSegment();
            m_ReceivedFromCarrier.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds an Arrived (RCF) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuRcfSegment object</returns>
        public CargoImpFsaFsuRcfArrivedSegment AddArrived()
        {
            CargoImpFsaFsuRcfArrivedSegment segment = new CargoImpFsaFsuRcfArrivedSegment();
            m_Arrived.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Booked (BKD) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuBkdSegment object</returns>
        public CargoImpFsaFsuBkdBookedSegment AddBooked()
        {
            CargoImpFsaFsuBkdBookedSegment segment = new CargoImpFsaFsuBkdBookedSegment();
            m_Booked.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Manifested (MAN) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuManSegment object</returns>
        public CargoImpFsaFsuManManifestedSegment AddManifested()
        {
            CargoImpFsaFsuManManifestedSegment segment = new CargoImpFsaFsuManManifestedSegment();
            m_Manifested.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Departed (DEP) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuDepSegment object</returns>
        public CargoImpFsaFsuDepDepartedSegment AddDeparted()
        {
            CargoImpFsaFsuDepDepartedSegment segment = new CargoImpFsaFsuDepDepartedSegment();
            m_Departed.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Prepared For Loading (PRE) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuPreSegment object</returns>
        public CargoImpFsaFsuPrePreparedForLoadingSegment AddPreparedForLoading()
        {
            CargoImpFsaFsuPrePreparedForLoadingSegment segment = new CargoImpFsaFsuPrePreparedForLoadingSegment();
            m_PreparedForLoading.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Manifested and/or transferred (TRM) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuTrmSegment object</returns>
        public CargoImpFsaFsuTrmManifestedAndOrTransferredSegment AddManifestedAndOrTransferred()
        {
            CargoImpFsaFsuTrmManifestedAndOrTransferredSegment segment = new CargoImpFsaFsuTrmManifestedAndOrTransferredSegment();
            m_ManifestedAndOrTransferred.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Transferred to Carrier (TFD) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuTfdSegment object</returns>
        public CargoImpFsaFsuTfdTransferredCarrierSegment AddTransferredCarrier()
        {
            CargoImpFsaFsuTfdTransferredCarrierSegment segment = new CargoImpFsaFsuTfdTransferredCarrierSegment();
            m_TransferredCarrier.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Notified (NFD) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuAirportAndDetailSegment object</returns>
        public CargoImpFsaFsuAirportAndDetailSegment AddNotified()
        {
            CargoImpFsaFsuAirportAndDetailSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("NFD");
            m_Notified.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Documentation Delivered (AWD) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuAirportAndDetailSegment object</returns>
        public CargoImpFsaFsuAirportAndDetailSegment AddDocumentationDelivered()
        {
            CargoImpFsaFsuAirportAndDetailSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("AWD");
            m_DocumentationDelivered.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Customs Cleared (CCD) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuCcdSegment object</returns>
        public CargoImpFsaFsuCcdCustomsClearedSegment AddCustomsCleared()
        {
            CargoImpFsaFsuCcdCustomsClearedSegment segment = new CargoImpFsaFsuCcdCustomsClearedSegment();
            m_CustomsCleared.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Consignment Delivered (DLV) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuAirportAndDetailSegment object</returns>
        public CargoImpFsaFsuAirportAndDetailSegment AddConsignmentDelivered()
        {
            CargoImpFsaFsuAirportAndDetailSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("DLV");
            m_ConsignmentDelivered.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Discrepancy (DIS) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuDisDiscrepancySegment object</returns>
        public CargoImpFsaFsuDisDiscrepancySegment AddDiscrepancy()
        {
            CargoImpFsaFsuDisDiscrepancySegment segment = new CargoImpFsaFsuDisDiscrepancySegment();
            m_Discrepancy.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Reported Customs (CRC) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuCrcSegment object</returns>
        public CargoImpFsaFsuCrcReportedCustomsSegment AddReportedCustoms()
        {
            CargoImpFsaFsuCrcReportedCustomsSegment segment = new CargoImpFsaFsuCrcReportedCustomsSegment();
            m_ReportedCustoms.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Delivered to Door (DDL) segment
        /// </summary>
        /// <returns>A CargoImpFsaFsuAirportAndDetailSegment object</returns>
        public CargoImpFsaFsuAirportAndDetailSegment AddDeliveredToDoor()
        {
            CargoImpFsaFsuAirportAndDetailSegment segment = new CargoImpFsaFsuAirportAndDetailSegment("DDL");
            m_DeliveredToDoor.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds a Other Service Information (OSI) segment
        /// </summary>
        /// <returns>A CargoImpFreeTextSegment object</returns>
        public CargoImpFreeTextSegment AddOtherServiceInfo()
        {
            if (m_OtherServiceInfo == null)
            {
                m_OtherServiceInfo = new CargoImpFreeTextSegment("OSI");
            }
            else
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrorBuildingX, "OSI"));
            }
            return m_OtherServiceInfo;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Attempts to parse the header of a consignment detail, adding optional child properties if present
        /// </summary>
        /// <param name="consignmentDetail">the consignment text to parse</param>
        public void ParseConsignment(string consignmentDetail)
        {
            if (consignmentDetail == null)
            {
                throw new ArgumentException(Properties.Resources.ArgumentShouldNotBeNull, "consignmentDetail");
            }

            // Find each line so we can process
            string[] concatenations = new string[] { Environment.NewLine };
            string[] segmentStrings = consignmentDetail.Split(concatenations, StringSplitOptions.RemoveEmptyEntries);

            // Parse each segment
            foreach (string segment in segmentStrings)
            {
                // Process the segment string
                ProcessSegmentString(segment, segmentStrings);
            }
        }

        /// <summary>
        /// Builds the text for this consignment
        /// </summary>
        /// <returns>The text for this consignment</returns>
        public string BuildConsignment()
        {
            StringBuilder result = new StringBuilder();

            result.Append(BuildConsignmentDetail());
            result.Append(Environment.NewLine);  // To end the consignment block off

            result.Append(BuildFromCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_ReceivedFromShipper));
            result.Append(BuildFromCollection<CargoImpFsaFsuRctReceivedFromCarrierSegment>(m_ReceivedFromCarrier));
            result.Append(BuildFromCollection<CargoImpFsaFsuRcfArrivedSegment>(m_Arrived));
            result.Append(BuildFromCollection<CargoImpFsaFsuBkdBookedSegment>(m_Booked));
            result.Append(BuildFromCollection<CargoImpFsaFsuManManifestedSegment>(m_Manifested));
            result.Append(BuildFromCollection<CargoImpFsaFsuDepDepartedSegment>(m_Departed));
            result.Append(BuildFromCollection<CargoImpFsaFsuPrePreparedForLoadingSegment>(m_PreparedForLoading));
            result.Append(BuildFromCollection<CargoImpFsaFsuTrmManifestedAndOrTransferredSegment>(m_ManifestedAndOrTransferred));
            result.Append(BuildFromCollection<CargoImpFsaFsuTfdTransferredCarrierSegment>(m_TransferredCarrier));
            result.Append(BuildFromCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_Notified));
            result.Append(BuildFromCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_DocumentationDelivered));
            result.Append(BuildFromCollection<CargoImpFsaFsuCcdCustomsClearedSegment>(m_CustomsCleared));
            result.Append(BuildFromCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_ConsignmentDelivered));
            result.Append(BuildFromCollection<CargoImpFsaFsuDisDiscrepancySegment>(m_Discrepancy));
            result.Append(BuildFromCollection<CargoImpFsaFsuCrcReportedCustomsSegment>(m_ReportedCustoms));
            result.Append(BuildFromCollection<CargoImpFsaFsuAirportAndDetailSegment>(m_DeliveredToDoor));

            if (this.OtherServiceInfo != null)
            {
                result.Append(this.OtherServiceInfo.BuildLine());
                result.Append(Environment.NewLine);
            }

            return result.ToString();
        }
        #endregion
    }
}
