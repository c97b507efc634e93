using System;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// Defines the CUSCAR message for Full Consignment Status (FCS)
    /// </summary>
    [Serializable]
    public class CuscarFcsMessage : Base912Message, ICuscarMessage
    {
        #region Instance Variables

        /// <summary>
        /// The BGM segment is the beginning of the message, and indicates the message type (FCS).
        /// </summary>
        private readonly CuscarBgmSegment m_BgmBeginningOfMessage;

        /// <summary>
        /// The Status 2 segment contains arrival and delivery information for split consignments under a Bill of Lading or House AWB number  
        /// as last reported within that consignment's status information.
        /// </summary>
        private readonly CuscarGisStatus2Segment m_GisStatus2;

        /// <summary>
        /// The Shipment Description Code segment is used in the CUSCAR FCS, in order to report the full consignment empty container indicators.
        /// </summary>
        private readonly CuscarGisShipmentDescriptionCodeSegment m_GisShipmentDescriptionCode;

        /// <summary>
        /// The TDT segment body is used to convey details relating to the flight and carrier, as the aircraft is on landing.
        /// </summary>
        private readonly CuscarFcsTdtSegment m_TdtTransportDetails;

        /// <summary>
        /// The GID seqment body is used to convey details relating to individual splits.
        /// </summary>
        private readonly Collection<CuscarFcsGidGoodsItemSegment> m_SplitDetails;
    
        /// <summary>
        /// The LOC segment body is used to convey details relating to the arrival shed, and gate.
        /// </summary>
        private readonly CuscarFcsLocLocationIdentitiesSegment m_LocLocationIdentities;

        #endregion
        #region Properties
        /// <summary>
        /// Gets the BGM segment.
        /// </summary>
        /// <value>The BGM beginning of message.</value>
        public CuscarBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Gets the status 2 segment.
        /// </summary>
        /// <value>The status 2.</value>
        public CuscarGisStatus2Segment GisStatus2
        {
            get { return m_GisStatus2; }
        }

        /// <summary>
        /// Gets the GIS numeric code segment.
        /// </summary>
        /// <value>The Shipment description.</value>
        public CuscarGisShipmentDescriptionCodeSegment GisShipmentDescriptionCode
        {
            get { return m_GisShipmentDescriptionCode; }
        }

        /// <summary>
        /// Gets the TDT segment.
        /// </summary>
        /// <value>The TDT transport details.</value>
        public CuscarFcsTdtSegment TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }

        /// <summary>
        /// Gets the LOC segment.
        /// </summary>
        /// <value>The LOC location identities.</value>
        public CuscarFcsLocLocationIdentitiesSegment LocLocationIdentities
        {
            get { return m_LocLocationIdentities; }
        }

        /// <summary>
        /// Gets the split details.
        /// </summary>
        /// <value>The split details.</value>
        public ReadOnlyCollection<CuscarFcsGidGoodsItemSegment> SplitDetails
        {
            get { return new ReadOnlyCollection<CuscarFcsGidGoodsItemSegment>(m_SplitDetails); }
        }
        /// <summary>
        /// Gets the sub-type of the message.
        /// </summary>
        /// <value>Indicates whether message is a FCS or a FSB</value>
        public override string MessageSubType
        {
            get
            {
                return m_BgmBeginningOfMessage.MessageName;
            }

        }

        /// <summary>
        /// Gets the air waybill prefix.
        /// </summary>
        /// <value>The air waybill prefix.</value>
        public string AirWaybillPrefix
        {
            get
            {
                return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(0, 3);
            }
        }

        /// <summary>
        /// Gets the air waybill number.
        /// </summary>
        /// <value>The air waybill number.</value>
        public string AirWaybillNumber
        {
            get
            {
                return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(3);
            }
        }

        /// <summary>
        /// Gets the house air waybill number.
        /// </summary>
        /// <value>The house air waybill number.</value>
        public string HouseAirWaybillNumber
        {
            get
            {
                return m_BgmBeginningOfMessage.HouseBillNumber;
            }
        }

        /// <summary>
        /// Gets the shed code.
        /// </summary>
        /// <value>The shed code.</value>
        public string ShedCode
        {
            get
            {
                return m_LocLocationIdentities.ArrivalShed; 
            }

        }

        /// <summary>
        /// Gets the arrival port.
        /// </summary>
        /// <value>The arrival port.</value>
        public string ArrivalPort
        {
            get
            {
                return m_LocLocationIdentities.ArrivalPort  ; 
            }
        }

        /// <summary>
        /// Gets the nominated agent.
        /// </summary>
        /// <value>The nominated agent.</value>
        public string NominatedAgent
        {
            get { return Unb.RecipientAddress.Substring(Unb.RecipientAddress.Length - 3); }
        }

        /// <summary>
        /// Gets the Split Reference Number.
        /// </summary>
        /// <value></value>
        public string SplitReferenceNumber
        {
            get { return string.Empty; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CuscarFcsMessage"/> class.
        /// </summary>
        /// <param name="characterSet">The local character set.</param>
        public CuscarFcsMessage(IEdiCharacterSet characterSet): base(characterSet)
        {
            m_BgmBeginningOfMessage = new CuscarBgmSegment(characterSet) {MessageName = "FCS"};
            m_GisShipmentDescriptionCode = new CuscarGisShipmentDescriptionCodeSegment(characterSet);
            m_GisStatus2 = new CuscarGisStatus2Segment(characterSet);
            m_LocLocationIdentities = new CuscarFcsLocLocationIdentitiesSegment(characterSet);
            m_SplitDetails = new Collection<CuscarFcsGidGoodsItemSegment>();
            m_TdtTransportDetails = new CuscarFcsTdtSegment(characterSet);
            SenderQualifier = "IATA";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNOB";
            SyntaxVersion = "2";
            AssociationAssignedCode = "109501";
            MessageType = "CUSCAR";
            MessageReleaseVersion = "2";
            ControllingAgency = "UN";
            Directory = "912";
        }
        #endregion

        #region Member Functions
        /// <summary>
        /// <para>Adds the details of a split to the message.
        /// </para>
        ///</summary>
        ///<param name="splitNumber">Indicates the split number</param>
        ///<param name="quantityManifested">Indicates the quantity manifest for that split.</param>
        ///<param name="weight">Indicates the weight for that split</param>
        ///<param name="weightCode">Indicates the weight code for that split</param>
        public void AddSplitDetail(string splitNumber,string quantityManifested, string weight, string weightCode)
        {
            CuscarFcsGidGoodsItemSegment gidSplitDetail = new CuscarFcsGidGoodsItemSegment(CharacterSet);
            gidSplitDetail.SplitNumber = splitNumber;
            gidSplitDetail.QuantityManifested = quantityManifested;
            gidSplitDetail.Weight = weight;
            gidSplitDetail.WeightCode = weightCode;
            m_SplitDetails.Add(gidSplitDetail);
        }

        /// <summary>
        /// <para>Returns the content of the message in a valid ISO9735 compatible form.
        /// </para>
        /// <para>Data construction = "TAG" + : + "Data".</para>
        /// <para>Mandatory = "TAG" + ":" + "000" + ":" + "Data".</para>
        /// <para>Conditional = "TAG" + ":" + "999" + ":" + "Data".</para>
        ///</summary>
        protected override string BuildMessageContent()
        {
            StringBuilder message = new StringBuilder();
            message.Append(m_BgmBeginningOfMessage.BuildSegment());
            message.Append(m_GisStatus2.BuildSegment());
            message.Append(m_GisShipmentDescriptionCode.BuildSegment());

            message.Append(m_TdtTransportDetails.BuildSegment());
            message.Append(m_LocLocationIdentities.BuildSegment());
            foreach (CuscarFcsGidGoodsItemSegment splitDetail in m_SplitDetails)
            {
                message.Append(splitDetail.BuildSegment());
            }

            return message.ToString();
        }


        /// <summary>
        /// Splits the message content into its components.
        /// </summary>
        /// <param name="messageContent">The EDIFACT message content.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.EmptyMessageContent);
            }
            string[] segments = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            bool gisStatus2Parsed = false;

            for (int i = 0; i < segments.Length; i++)
            {
                switch (segments[i].Substring(0, 3))
                {
                    case "BGM":
                        m_BgmBeginningOfMessage.ParseSegment(segments[i]);
                        break;
                    case "GIS":
                        if (!gisStatus2Parsed)
                        {
                            m_GisStatus2.ParseSegment(segments[i]);
                            gisStatus2Parsed = true;
                        }
                        else
                        {
                            m_GisShipmentDescriptionCode.ParseSegment(segments[i]);
                        }
                        break;
                    case "LOC":
                        m_LocLocationIdentities.ParseSegment(segments[i]);
                        break;
                    case "GID":
                        ParseGidSegment(segments, i);
                        break;
                    default:
                        break; 
                }
            }
        }
        /// <summary>
        /// Parses a GID segment adding an MEA segment if one exists
        /// </summary>
        /// <param name="segments">Array of segments</param>
        /// <param name="i">Position of the GID segment within the array</param>
        private void ParseGidSegment(string[] segments, int i)
        {
            string gidSegmentString;
            if (i + 2 <= segments.Length - 1 && segments[i + 2].Substring(0, 3) == "MEA")
            {
                gidSegmentString =
                    segments[i] + CharacterSet.IS4 +
                    segments[i + 1] + CharacterSet.IS4 +
                    segments[i + 2] + CharacterSet.IS4;
            }
            else
            {
                gidSegmentString = segments[i] + CharacterSet.IS4 +
                                   segments[i + 1] + CharacterSet.IS4;
            }

            CuscarFcsGidGoodsItemSegment gidGoodsItem = new CuscarFcsGidGoodsItemSegment(CharacterSet);
            gidGoodsItem.ParseSegment(gidSegmentString);
            this.m_SplitDetails.Add(gidGoodsItem);
        }

        #endregion


    }
}
