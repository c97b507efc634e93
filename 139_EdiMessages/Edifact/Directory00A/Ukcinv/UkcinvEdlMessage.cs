namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Globalization;
    using System.Text;
    using Properties;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// UKCINV EDL Message - Notification of a Departure of Goods
    /// </summary>
    /// <remarks>
    /// EDIFACT version: 96B
    /// Guideline version: 1.9
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvEdlMessage : UkcinvBaseMessage, IUkctrlReferencesMessage
    {
        #region Private Members
        private readonly UkcinvBgmSegment m_BgmBeginningOfMessage;
        private readonly UkcinvRffUcrSegment m_RffUcr;
        private readonly UkcinvLocGoodsLocationSegment m_LocGoodsLocation;
        private readonly UkcinvDtmGoodsDepartedDateSegment m_DtmGoodsDepartedDate;
        private readonly UkcinvTdtTransportDetailsSegment m_TdtTransportDetails;
        private readonly UnsSegment m_UnsSegmentD;
        private readonly UnsSegment m_UnsSegmentS;
        #endregion

        #region IUkcinvMessage Implementation

        /// <summary>
        /// Returns the message code which describes the sub-type of the message.
        /// For inbound messages, this is available in the parsed message.  For outbound
        /// messages this will be the closest match.
        /// </summary>
        public override string MessageSubType
        {
            get
            {
                return m_BgmBeginningOfMessage.MessageCode;
            }
        }
        #endregion

        #region Public Interface
        /// <summary>
        /// Gets the Beginning of Message segment
        /// </summary>
        public UkcinvBgmSegment BgmBeginningOfMessage
        {
            get
            {
                return m_BgmBeginningOfMessage;
            }
        }

        /// <summary>
        /// Gets the RFF Segment
        /// </summary>
        public UkcinvRffUcrSegment RffUcr
        {
            get
            {
                return m_RffUcr;
            }
        }

        /// <summary>
        /// Gets the Goods Location Segment
        /// </summary>
        public UkcinvLocGoodsLocationSegment LocGoodsLocation
        {
            get
            {
                return m_LocGoodsLocation;
            }
        }

        /// <summary>
        /// Gets the Depart Date Segment
        /// </summary>
        public UkcinvDtmGoodsDepartedDateSegment DtmGoodsDepartedDate
        {
            get
            {
                return m_DtmGoodsDepartedDate;
            }
        }

        /// <summary>
        /// Gets the Transport Details Segment
        /// </summary>
        public UkcinvTdtTransportDetailsSegment TdtTransportDetails
        {
            get
            {
                return m_TdtTransportDetails;
            }
        }

        /// <summary>
        /// Gets the UNS Segment for defining the message header (not used when parsing inbound messages)
        /// </summary>
        public UnsSegment HeaderUnsSegment
        {
            get
            {
                return m_UnsSegmentD;
            }
        }

        /// <summary>
        /// Gets the UNS Segment for defining the items (not used when parsing inbound messages)
        /// </summary>
        public UnsSegment ItemUnsSegment
        {
            get
            {
                return m_UnsSegmentS;
            }
        }
        #endregion

        #region IUkctrlReferencesMessage Implementation
        /// <summary>
        /// Returns the UCR which was reported on this message.
        /// </summary>
        public string DeclarationUcr
        {
            get
            {
                return RffUcr.Ucr;
            }
        }

        /// <summary>
        /// Returns the part number which was reported on this message.
        /// </summary>
        public string DeclarationUcrPartNumber
        {
            get
            {
                return RffUcr.PartNumber;
            }
        }

        /// <summary>
        /// Gets a human readable description of the message.
        /// </summary>
        public string MessageDescription
        {
            get
            {
                return Resources.UkcinvEdlMessageDescription;
            }
        }
        #endregion

        #region UkcinvBaseMessage Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvEdlMessage class
        /// </summary>
        public UkcinvEdlMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new UkcinvBgmSegment(CharacterSet, "EDL");
            m_RffUcr = new UkcinvRffUcrSegment(CharacterSet);
            m_LocGoodsLocation = new UkcinvLocGoodsLocationSegment(CharacterSet);
            m_DtmGoodsDepartedDate = new UkcinvDtmGoodsDepartedDateSegment(CharacterSet);
            m_TdtTransportDetails = new UkcinvTdtTransportDetailsSegment(CharacterSet);
            m_UnsSegmentS = new UnsSegment(CharacterSet, "S");
            m_UnsSegmentD = new UnsSegment(CharacterSet, "D");
        }

        /// <summary>
        /// Builds teh contents of the EDI message body.
        /// </summary>
        protected override string BuildMessageContent()
        {
            StringBuilder bodyContent = new StringBuilder();

            string rffUcr = RffUcr.BuildSegment();

            if (string.IsNullOrEmpty(rffUcr))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InsufficientDataToBuildMessageX, "Edifact.Directory00A.UkcinvEdlMessage"));
            }

            bodyContent.Append(BgmBeginningOfMessage.BuildSegment());
            bodyContent.Append(rffUcr);
            bodyContent.Append(LocGoodsLocation.BuildSegment());
            bodyContent.Append(DtmGoodsDepartedDate.BuildSegment());
            bodyContent.Append(TdtTransportDetails.BuildSegment());
            bodyContent.Append(HeaderUnsSegment.BuildSegment());
            bodyContent.Append(ItemUnsSegment.BuildSegment());

            return bodyContent.ToString();
        }
        #endregion
    }
}
