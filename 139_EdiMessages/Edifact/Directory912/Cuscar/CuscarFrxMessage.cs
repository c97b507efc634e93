using System;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    [Serializable]
    public class CuscarFrxMessage : Base912Message, ICuscarMessage
    {
        private readonly CuscarFrxTdtSegment m_TdtTransportDetails;
        private readonly CuscarFrxBgmSegment m_BgmBeginningOfMessage;
        private readonly CuscarFrxLocSegment m_LocLocationOfGoods;

        /// <summary>
        /// Gets the Air Waybill Prefix
        /// </summary>
        public string AirWaybillPrefix
        {
            get { return m_BgmBeginningOfMessage.AirWaybillNumber.Substring(0, 3); }
        }

        /// <summary>
        /// Gets the Air Waybill Number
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
            get { return m_LocLocationOfGoods.ArrivalShed; }
        }

        /// <summary>
        /// Gets the Port
        /// </summary>
        public string ArrivalPort
        {
            get { return m_LocLocationOfGoods.ArrivalPort; }
        }

        /// <summary>
        /// Gets the Nominated Agent
        /// </summary>
        public string NominatedAgent
        {
            get { return Unb.RecipientAddress.Substring(Unb.RecipientAddress.Length - 3); }
        }

        /// <summary>
        /// Gets the SplitReferenceNumber
        /// </summary>
        public string SplitReferenceNumber
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the CUSCAR sub type
        /// </summary>
        public override string MessageSubType
        {
            get { return "FRX"; }
        }

        /// <summary>
        /// Gets the BGM Beginning Of Message
        /// </summary>
        public CuscarFrxBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Gets the Location Of Goods
        /// </summary>
        public CuscarFrxLocSegment LocLocationOfGoods
        {
            get { return m_LocLocationOfGoods; }
        }

        /// <summary>
        /// Creates a new FRX message using the given character set
        /// </summary>
        public CuscarFrxMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CuscarFrxBgmSegment(characterSet);
            m_LocLocationOfGoods = new CuscarFrxLocSegment(characterSet);
            m_TdtTransportDetails = new CuscarFrxTdtSegment(characterSet);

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

        #region Build Segments

        /// <summary>
        /// Builds and returns the message content i.e. all segments without the UNH and UNT segments.
        /// </summary>
        /// <returns>The message content.</returns>
        protected override string BuildMessageContent()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(m_BgmBeginningOfMessage.BuildSegment());
            sb.Append(m_TdtTransportDetails.BuildSegment());
            sb.Append(m_LocLocationOfGoods.BuildSegment());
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
            // validate parameters for parsing
            if (messageContent == null)
            {
                throw new ArgumentException(Properties.Resources.ArgumentShouldNotBeNull, "messageContent");
            }

            foreach (string segment in messageContent.Split(new[] { CharacterSet.IS4 }, StringSplitOptions.RemoveEmptyEntries))
            {
                ParseSegment(segment + CharacterSet.IS4);
            }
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

                case "LOC":
                    m_LocLocationOfGoods.ParseSegment(segment);
                    break;
            }
        }
        #endregion Parse Segments
    }
}
