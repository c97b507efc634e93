using System;
using System.Linq;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    [Serializable]
    public class CuscarFriMessage : Base912Message, ICuscarMessage
    {
        private readonly CuscarBgmSegment m_BgmBeginningOfMessage;
        private readonly CuscarGisStatus2Segment m_GisStatus2;
        private readonly CuscarTdtDetailsOfTransportSegment m_TdtTransportDetails;
        private readonly CuscarGisShipmentDescriptionCodeSegment m_GisShipmentDescriptionCode;
        private readonly CuscarLocLocationIdentificationSegment m_LocLocationIdentities;
        private readonly CuscarNadSegment m_NadNominatedAgent;
        private readonly CuscarGidGoodsItemSegment m_GidGoodsItem;
        private readonly CuscarFtxGoodsDescriptionSegment m_FtxGoodsDescription;
        private readonly CuscarQtyQuantitySegment m_QtyNumberOfPiecesExpected;
        private readonly CuscarQtyQuantitySegment m_QtyNumberOfPiecesReceived;
        private readonly CuscarMeaSegment m_MeaWeight;
        private readonly CuscarRffSegment m_RffHarmonisedCommodityCodes;
        private bool m_PreArrival;

        #region Interface properties

        /// <summary>
        /// Gets the AWB Prefix
        /// </summary>
        public string AirWaybillPrefix
        {
            get { return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(0, 3); }
        }

        /// <summary>
        /// Gets the AWB Number
        /// </summary>
        public string AirWaybillNumber
        {
            get { return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(3); }
        }

        /// <summary>
        /// Gets the House Air Waybill Number
        /// </summary>
        public string HouseAirWaybillNumber
        {
            get { return m_BgmBeginningOfMessage.HouseBillNumber; }
        }

        /// <summary>
        /// Gets the Shed code
        /// </summary>
        public string ShedCode
        {
            get { return m_LocLocationIdentities.ArrivalShed; }
        }

        /// <summary>
        /// Gets the Port
        /// </summary>
        public string ArrivalPort
        {
            get { return m_LocLocationIdentities.ArrivalPort; }
        }

        /// <summary>
        /// Gets the Nominated Agent
        /// </summary>
        public string NominatedAgent
        {
            get { return m_NadNominatedAgent.NominatedAgentCode; }
        }

        /// <summary>
        /// Gets the SplitReferenceNumber
        /// </summary>
        public string SplitReferenceNumber
        {
            get { return m_BgmBeginningOfMessage.SplitNumber; }
        }

        /// <summary>
        /// Gets/Sets whether the FRI is Prearrival
        /// </summary>
        public bool Prearrival
        {
            get { return m_PreArrival; }
            set
            {
                m_PreArrival = value;
                m_BgmBeginningOfMessage.PreArrival = m_PreArrival;
            }
        }

        #endregion Interface properties

        /// <summary>
        /// Gets the CUSCAR sub type
        /// </summary>
        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageName; }
        }

        /// <summary>
        /// Gets the BGM Beginning Of Message
        /// </summary>
        public CuscarBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Gets the GIS Status 2 segment
        /// </summary>
        public CuscarGisStatus2Segment GisStatus2
        {
            get { return m_GisStatus2; }
        }

        /// <summary>
        /// Gets the Transport Details
        /// </summary>
        public CuscarTdtDetailsOfTransportSegment TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }

        /// <summary>
        /// Gets the GIS shipment description code segment
        /// </summary>
        public CuscarGisShipmentDescriptionCodeSegment GisShipmentDescriptionCode
        {
            get { return m_GisShipmentDescriptionCode; }
        }

        /// <summary>
        /// Gets the Location Identification
        /// </summary>
        public CuscarLocLocationIdentificationSegment LocLocationIdentities
        {
            get { return m_LocLocationIdentities; }
        }

        /// <summary>
        /// Gets the Name and Address segment
        /// </summary>
        public CuscarNadSegment NadNominatedAgent
        {
            get { return m_NadNominatedAgent; }
        }

        /// <summary>
        /// Gets the Goods Item Detail
        /// </summary>
        public CuscarGidGoodsItemSegment GidGoodsItem
        {
            get { return m_GidGoodsItem; }
        }

        /// <summary>
        /// Gets the free text format goods description segment
        /// </summary>
        public CuscarFtxGoodsDescriptionSegment FtxGoodsDescription
        {
            get { return m_FtxGoodsDescription; }
        }

        /// <summary>
        /// Gets the Quantity segment for number of pieces expected
        /// </summary>
        public CuscarQtyQuantitySegment QtyNumberOfPiecesExpected
        {
            get { return m_QtyNumberOfPiecesExpected; }
        }

        /// <summary>
        /// Gets the Quantity segment for number of pieces received
        /// </summary>
        public CuscarQtyQuantitySegment QtyNumberOfPiecesReceived
        {
            get { return m_QtyNumberOfPiecesReceived; }
        }

        /// <summary>
        /// Gets the MEA segment for Gross weight
        /// </summary>
        public CuscarMeaSegment MeaWeight
        {
            get { return m_MeaWeight; }
        }

        /// <summary>
        /// Gets the RFF segment for Harmonised commodity codes
        /// </summary>
        public CuscarRffSegment RffHarmonisedCommodityCodes
        {
            get { return m_RffHarmonisedCommodityCodes; }
        }

        /// <summary>
        /// Gets the Community Handling codes 
        /// </summary>
        public System.Collections.Generic.IList<CuscarGisCommunityHandlingCodeSegment> CommunityHandlingCodes
        {
            get { return m_CommunityHandlingCodes.ToList(); }
        }

        private System.Collections.Generic.IList<CuscarGisCommunityHandlingCodeSegment> m_CommunityHandlingCodes = new System.Collections.Generic.List<CuscarGisCommunityHandlingCodeSegment>();

        /// <summary>
        /// Creates a new FRI message using the given character set
        /// </summary>
        public CuscarFriMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CuscarBgmSegment(characterSet) { MessageName = "FRI" };
            m_GisStatus2 = new CuscarGisStatus2Segment(characterSet);
            m_TdtTransportDetails = new CuscarTdtDetailsOfTransportSegment(characterSet);
            m_GisShipmentDescriptionCode = new CuscarGisShipmentDescriptionCodeSegment(characterSet);
            m_LocLocationIdentities = new CuscarLocLocationIdentificationSegment(characterSet);
            m_NadNominatedAgent = new CuscarNadSegment(characterSet);
            m_GidGoodsItem = new CuscarGidGoodsItemSegment(characterSet);
            m_FtxGoodsDescription = new CuscarFtxGoodsDescriptionSegment(characterSet);
            m_QtyNumberOfPiecesExpected = new CuscarQtyQuantitySegment(characterSet, "118");
            m_QtyNumberOfPiecesReceived = new CuscarQtyQuantitySegment(characterSet, "48");
            m_MeaWeight = new CuscarMeaSegment(characterSet);
            m_RffHarmonisedCommodityCodes = new CuscarRffSegment(characterSet);

            SenderQualifier = "IATA";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNOB";
            SyntaxVersion = "2";
            AssociationAssignedCode = "109502";
            MessageType = "CUSCAR";
            MessageReleaseVersion = Properties.Settings.Default.UseCuscarVersion2 ? "2" : "3";
            ControllingAgency = "UN";
            Directory = "912";
        }

        #region Build Segments

        /// <summary>
        /// Builds and returns the message content i.e. all segments without the UNH and UNT segments.
        /// </summary>
        /// <returns>The message content.</returns>
        protected override string BuildMessageContent()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(m_BgmBeginningOfMessage.BuildSegment());
            sb.Append(m_GisStatus2.BuildSegment());
            sb.Append(m_GisShipmentDescriptionCode.BuildSegment());

            if (MessageReleaseVersion.Equals("3"))
            {
                foreach (var communityHandlingCodeSegment in m_CommunityHandlingCodes)
                {
                    sb.Append(communityHandlingCodeSegment.BuildSegment());
                }
            }

            sb.Append(m_TdtTransportDetails.BuildSegment());
            sb.Append(m_LocLocationIdentities.BuildSegment());
            sb.Append(m_NadNominatedAgent.BuildSegment());
            sb.Append(m_GidGoodsItem.BuildSegment());
            sb.Append(m_FtxGoodsDescription.BuildSegment());
            sb.Append(m_QtyNumberOfPiecesExpected.BuildSegment());

            if (!Prearrival)
            {
                sb.Append(m_QtyNumberOfPiecesReceived.BuildSegment());
            }
            sb.Append(m_MeaWeight.BuildSegment());
            sb.Append(m_RffHarmonisedCommodityCodes.BuildSegment());
            return sb.ToString();
        }

        #endregion Build Segments

        #region Parse Segments

        /// <summary>
        /// Parses the message content - which contains the message itself excluding the
        /// UNH and UNT segments
        /// </summary>
        /// <param name="messageContent">The message to be parsed</param>
        protected override void ParseMessageContent(string messageContent)
        {
            var segments = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            System.Text.StringBuilder communityHandlingCodeSegments = new System.Text.StringBuilder();

            foreach (var segment in segments)
            {
                // RFF segments are collected and parsed together at the end
                if (segment.StartsWith("RFF", StringComparison.CurrentCulture))
                {
                    communityHandlingCodeSegments.Append(segment + CharacterSet.IS4);
                }
                else if (!string.IsNullOrEmpty(segment))
                {
                    ParseSegment(segment);
                }
            }

            if (communityHandlingCodeSegments.Length > 0)
            {
                ParseSegment(communityHandlingCodeSegments.ToString());
            }
        }

        /// <summary>
        /// Adds the given value to the list of community handling codes
        /// </summary>
        /// <param name="communityHandlingCode">The community handling code to add to the message</param>
        public void AddCommunityHandlingCodeSegment(string communityHandlingCode)
        {
            AddCommunityHandlingCode(communityHandlingCode);
        }

        /// <summary>
        /// Parses the given string into the matching CUSCAR segment. Unknown segments are ignored.
        /// </summary>
        /// <param name="segment">The string to be parsed.</param>
        private void ParseSegment(string segment)
        {
            switch (segment.Substring(0, 3))
            {
                case "BGM":
                    m_BgmBeginningOfMessage.ParseSegment(segment);
                    break;

                case "GIS":
                    ParseGisSegment(segment);
                    break;

                case "TDT":
                    m_TdtTransportDetails.ParseSegment(segment);
                    break;

                case "LOC":
                    m_LocLocationIdentities.ParseSegment(segment);
                    break;

                case "NAD":
                    m_NadNominatedAgent.ParseSegment(segment);
                    break;

                case "GID":
                    m_GidGoodsItem.ParseSegment(segment);
                    break;

                case "FTX":
                    m_FtxGoodsDescription.ParseSegment(segment);
                    break;

                case "QTY":
                    ParseQtySegment(segment);
                    break;

                case "MEA":
                    m_MeaWeight.ParseSegment(segment);
                    break;

                case "RFF":
                    m_RffHarmonisedCommodityCodes.ParseSegment(segment);
                    break;
            }
        }

        /// <summary>
        /// Parses the given segment into the correct QTY segment.
        /// </summary>
        /// <param name="segment">The segment to be parsed into an QTY segment object.</param>
        private void ParseQtySegment(string segment)
        {
            // A qualifier of 118 is the number of pieces expected; any other
            // qualifier is treated as the number of pieces received.
            string qualifier = segment.Substring(4, 3);

            if (qualifier == "118")
            {
                m_QtyNumberOfPiecesExpected.ParseSegment(segment);
            }
            else
            {
                m_QtyNumberOfPiecesReceived.ParseSegment(segment);
            }
        }

        /// <summary>
        /// Parses the given segment into the correct GIS segment.
        /// </summary>
        /// <param name="segment">The segment to be parsed into an GIS segment object.</param>
        private void ParseGisSegment(string segment)
        {
            if (segment.Contains("121"))
            {
                m_GisShipmentDescriptionCode.ParseSegment(segment);
            }
            else if (segment.Contains("131"))
            {
                AddCommunityHandlingCodeFromSegmentString(segment);
            }
            else
            {
                m_GisStatus2.ParseSegment(segment);
            }
        }

        #endregion Parse Segments

        /// <summary>
        /// Adds the given value to the list of community handling codes
        /// </summary>
        /// <param name="communityHandlingCode">The community handling code to add to the message</param>
        private void AddCommunityHandlingCode(string communityHandlingCode)
        {
            var communityHandlingCodeSegment = new CuscarGisCommunityHandlingCodeSegment(CharacterSet);
            communityHandlingCodeSegment.CommunityHandlingCode = communityHandlingCode;
            // hack to force segment to be valid [as it's not parsing on build]
            // if property is set to null and build is called then result is
            // an empty segment
            communityHandlingCodeSegment.ParseSegment(communityHandlingCodeSegment.BuildSegment());
            m_CommunityHandlingCodes.Add(communityHandlingCodeSegment);
        }

        /// <summary>
        /// Adds the given segment to the list of community handling codes 
        /// </summary>
        /// <param name="segment">the segment to add to the community handling code list</param>
        private void AddCommunityHandlingCodeFromSegmentString(string segment)
        {
            var communityHandlingCodeSegment = new CuscarGisCommunityHandlingCodeSegment(CharacterSet);
            communityHandlingCodeSegment.ParseSegment(segment);
            m_CommunityHandlingCodes.Add(communityHandlingCodeSegment);
        }
    }
}
