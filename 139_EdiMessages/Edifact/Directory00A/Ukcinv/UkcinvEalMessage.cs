namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Globalization;
    using System.Text;
    using Properties;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// UKCINV EAL Message - Notification of a Location of Goods
    /// </summary>
    /// <remarks>
    /// EDIFACT version: 96B
    /// Guideline version: 1.9
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvEalMessage : UkcinvBaseMessage, IUkctrlReferencesMessage
    {
        #region Private Members
        private UkcinvBgmSegment m_BgmBeginningOfMessage;
        private UkcinvAutAgentDetailsSegment m_AutAgentDetails;
        private UkcinvGeiMasterOptionSegment m_GeiMasterOption;
        private UkcinvGeiReportsRequiredSegment m_GeiReportsRequired;
        private UkcinvRffUcrSegment m_RffUcr;
        private UkcinvRffMasterUcrSegment m_RffMasterUcr;
        private UkcinvRffMovementReferenceSegment m_RffMovementReference;
        private UkcinvLocGoodsLocationSegment m_LocGoodsLocation;
        private UkcinvDtmGoodsArrivedDateAndTimeSegment m_DtmGoodsArrivedDateAndTime;
        private UkcinvTdtTransportDetailsSegment m_TdtTransportDetails;
        private UkcinvGeiCustomsResponseCodeSegment m_GeiCustomsResponseCode;
        private UkcinvLocGoodsLocationIncludingEpuSegment m_LocGoodsLocationIncludingEpu;
        private UkcinvRffDeclarationUcrSegment m_RffDeclarationUcr;
        private UkcinvGeiIcsSegment m_GeiIcs;
        private UkcinvGeiRoeSegment m_GeiRoe;
        private UkcinvGeiSoeSegment m_GeiSoe;
        private UkcinvCntTotalPackagesSegment m_CntTotalPackages;
        private UkcinvMeaTotalNetMassSegment m_MeaTotalNetMass;
        private UkcinvCstCommodityCodeSegment m_CstCommodityCode;
        private UkcinvAutSubmitRoleSegment m_AutSubmitRole;
        private bool m_ParsingItemLevelSegments;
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
        /// Gets the Agent Details segment
        /// </summary>
        public UkcinvAutAgentDetailsSegment AutAgentDetails
        {
            get
            {
                return m_AutAgentDetails;
            }
        }

        /// <summary>
        /// Gets the Geographical Information segment used when selecting a master
        /// </summary>
        public UkcinvGeiMasterOptionSegment GeiMasterOption
        {
            get
            {
                return m_GeiMasterOption;
            }
        }

        /// <summary>
        /// Gets the Reports required segment
        /// </summary>
        public UkcinvGeiReportsRequiredSegment GeiReportsRequired
        {
            get
            {
                return m_GeiReportsRequired;
            }
        }

        /// <summary>
        /// Gets the UCR segment.
        /// </summary>
        public UkcinvRffUcrSegment RffUcr
        {
            get
            {
                return m_RffUcr;
            }
        }

        /// <summary>
        /// Gets the Master UCR.
        /// </summary>
        public UkcinvRffMasterUcrSegment RffMasterUcr
        {
            get
            {
                return m_RffMasterUcr;
            }
        }

        /// <summary>
        /// Gets the Movement Reference segment
        /// </summary>
        public UkcinvRffMovementReferenceSegment RffMovementReference
        {
            get
            {
                return m_RffMovementReference;
            }
        }

        /// <summary>
        /// Gets the Goods Location segment
        /// </summary>
        public UkcinvLocGoodsLocationSegment LocGoodsLocation
        {
            get
            {
                return m_LocGoodsLocation;
            }
        }

        /// <summary>
        /// Gets the Goods Arrived Date and Time segment
        /// </summary>
        public UkcinvDtmGoodsArrivedDateAndTimeSegment DtmGoodsArrivedDateAndTime
        {
            get
            {
                return m_DtmGoodsArrivedDateAndTime;
            }
        }

        /// <summary>
        /// Gets the Transport Details segment
        /// </summary>
        public UkcinvTdtTransportDetailsSegment TdtTransportDetails
        {
            get
            {
                return m_TdtTransportDetails;
            }
        }

        /// <summary>
        /// Gets the Customs Response segment
        /// </summary>
        public UkcinvGeiCustomsResponseCodeSegment GeiCustomsResponseCode
        {
            get
            {
                return m_GeiCustomsResponseCode;
            }
        }

        /// <summary>
        /// Gets the Goods location including EPU segment
        /// </summary>
        public UkcinvLocGoodsLocationIncludingEpuSegment LocGoodsLocationIncludingEpu
        {
            get
            {
                return m_LocGoodsLocationIncludingEpu;
            }
        }

        /// <summary>
        /// Gets the UCR at header level.
        /// </summary>
        public UkcinvRffDeclarationUcrSegment RffDeclarationUcr
        {
            get
            {
                return m_RffDeclarationUcr;
            }
        }

        /// <summary>
        /// Gets the Geographical information segment - Item Customs Status
        /// </summary>
        public UkcinvGeiIcsSegment GeiIcs
        {
            get
            {
                return m_GeiIcs;
            }
        }

        /// <summary>
        /// Gets the Geographical region segment - Reason Office of Exit
        /// </summary>
        public UkcinvGeiRoeSegment GeiRoe
        {
            get
            {
                return m_GeiRoe;
            }
        }

        /// <summary>
        /// Gets the Geographical region segment - Suggested Office of Exit
        /// </summary>
        public UkcinvGeiSoeSegment GeiSoe
        {
            get
            {
                return m_GeiSoe;
            }
        }

        /// <summary>
        /// Gets the Count segment - Total Packages
        /// </summary>
        public UkcinvCntTotalPackagesSegment CntTotalPackages
        {
            get
            {
                return m_CntTotalPackages;
            }
        }

        /// <summary>
        /// Gets the Measurement segment - Total Net Mass
        /// </summary>
        public UkcinvMeaTotalNetMassSegment MeaTotalNetMass
        {
            get
            {
                return m_MeaTotalNetMass;
            }
        }

        /// <summary>
        /// Gets the Customs segment - Commodity Code
        /// </summary>
        public UkcinvCstCommodityCodeSegment CstCommodityCode
        {
            get
            {
                return m_CstCommodityCode;
            }
        }

        /// <summary>
        /// Gets the Authentication segment - Submit Role
        /// </summary>
        public UkcinvAutSubmitRoleSegment AutSubmitRole
        {
            get
            {
                return m_AutSubmitRole;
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
                return "UKCINV EAL (DEP Withdrawal)";
            }
        }

        #endregion

        #region UkcinvBaseMessage Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvEalMessage class
        /// </summary>
        public UkcinvEalMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new UkcinvBgmSegment(CharacterSet, "EAL");
            m_AutAgentDetails = new UkcinvAutAgentDetailsSegment(CharacterSet);
            m_GeiMasterOption = new UkcinvGeiMasterOptionSegment(CharacterSet);
            m_GeiReportsRequired = new UkcinvGeiReportsRequiredSegment(CharacterSet);
            m_RffUcr = new UkcinvRffUcrSegment(CharacterSet);
            m_RffMasterUcr = new UkcinvRffMasterUcrSegment(CharacterSet);
            m_RffMovementReference = new UkcinvRffMovementReferenceSegment(CharacterSet);
            m_LocGoodsLocation = new UkcinvLocGoodsLocationSegment(CharacterSet);
            m_DtmGoodsArrivedDateAndTime = new UkcinvDtmGoodsArrivedDateAndTimeSegment(CharacterSet);
            m_TdtTransportDetails = new UkcinvTdtTransportDetailsSegment(CharacterSet);
            m_GeiCustomsResponseCode = new UkcinvGeiCustomsResponseCodeSegment(CharacterSet);
            m_LocGoodsLocationIncludingEpu = new UkcinvLocGoodsLocationIncludingEpuSegment(CharacterSet);
            m_RffDeclarationUcr = new UkcinvRffDeclarationUcrSegment(CharacterSet);
            m_GeiIcs = new UkcinvGeiIcsSegment(CharacterSet);
            m_GeiRoe = new UkcinvGeiRoeSegment(CharacterSet);
            m_GeiSoe = new UkcinvGeiSoeSegment(CharacterSet);
            m_CntTotalPackages = new UkcinvCntTotalPackagesSegment(CharacterSet);
            m_MeaTotalNetMass = new UkcinvMeaTotalNetMassSegment(CharacterSet);
            m_CstCommodityCode = new UkcinvCstCommodityCodeSegment(CharacterSet);
            m_AutSubmitRole = new UkcinvAutSubmitRoleSegment(CharacterSet);
        }

        /// <summary>
        /// Builds teh contents of the EDI message body.
        /// </summary>
        protected override string BuildMessageContent()
        {
            StringBuilder bodyContent = new StringBuilder();

            if (string.IsNullOrEmpty(RffUcr.Ucr)
                || string.IsNullOrEmpty(LocGoodsLocation.GoodsLocationCode))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InsufficientDataToBuildMessageX, "Edifact.Directory00A.UkcinvEalMessage"));
            }

            bodyContent.Append(BgmBeginningOfMessage.BuildSegment());
            bodyContent.Append(AutAgentDetails.BuildSegment());
            bodyContent.Append(GeiMasterOption.BuildSegment());
            bodyContent.Append(GeiReportsRequired.BuildSegment());
            bodyContent.Append(RffUcr.BuildSegment());
            bodyContent.Append(RffMasterUcr.BuildSegment());
            bodyContent.Append(RffMovementReference.BuildSegment());
            bodyContent.Append(LocGoodsLocation.BuildSegment());
            bodyContent.Append(DtmGoodsArrivedDateAndTime.BuildSegment());
            bodyContent.Append(TdtTransportDetails.BuildSegment());

            // The UNS sections are needed as a delimiter
            bodyContent.Append("UNS" + CharacterSet.IS3.ToString() + "D" + CharacterSet.IS4.ToString()); // UNS+D'
            bodyContent.Append("UNS" + CharacterSet.IS3.ToString() + "S" + CharacterSet.IS4.ToString()); // UNS+S'

            return bodyContent.ToString();
        }

        protected override void ParseMessageContent(string messageContent)
        {
            string[] segments = EdiSplitter.SplitMessageMinimum(messageContent, CharacterSet, 1);

            foreach (string segment in segments)
            {
                ParseSegment(segment);
            }
        }

        private void ParseSegment(string segment)
        {
            string[] segmentElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 1);
            string segmentType = segmentElements[0];
            string segmentSubType = null;
            if (!string.IsNullOrEmpty(segmentElements[1]))
            {
                segmentSubType = EdiSplitter.SplitElement(segmentElements[1], CharacterSet)[0];
            }

            ParseSegmentDependantOnType(segment, segmentType, segmentSubType);
        }

        private void ParseSegmentDependantOnType(string segment, string segmentType, string segmentSubType)
        {
            switch (segmentType)
            {
                case "UNS":
                    m_ParsingItemLevelSegments = true;
                    break;
                case "BGM":
                    BgmBeginningOfMessage.ParseSegment(segment);
                    break;
                case "LOC":
                    if (!m_ParsingItemLevelSegments)
                    {
                        LocGoodsLocationIncludingEpu.ParseSegment(segment);
                    }
                    break;
                case "RFF":
                    ParseRffSegment(segment, segmentSubType);
                    break;
                case "GEI":
                    ParseGeiSegment(segment, segmentSubType);
                    break;
                case "DTM":
                    DtmGoodsArrivedDateAndTime.ParseSegment(segment);
                    break;
                case "CNT":
                    CntTotalPackages.ParseSegment(segment);
                    break;
                case "MEA":
                    MeaTotalNetMass.ParseSegment(segment);
                    break;
                case "CST":
                    CstCommodityCode.ParseSegment(segment);
                    break;
                case "AUT":
                    AutSubmitRole.ParseSegment(segment);
                    break;
            }
        }

        private void ParseGeiSegment(string segment, string segmentSubType)
        {
            switch (segmentSubType)
            {
                case "ICS":
                    GeiIcs.ParseSegment(segment);
                    break;
                case "ROE":
                    GeiRoe.ParseSegment(segment);
                    break;
                case "SOE":
                    GeiSoe.ParseSegment(segment);
                    break;
                case "CRC":
                    GeiCustomsResponseCode.ParseSegment(segment);
                    break;
            }
        }

        private void ParseRffSegment(string segment, string segmentSubType)
        {
            switch (segmentSubType)
            {
                case "ABO":
                    RffUcr.ParseSegment(segment);
                    RffDeclarationUcr.ParseSegment(segment);
                    break;
                case "RENSAVIA":
                    RffMovementReference.ParseSegment(segment);
                    break;
            }
        }
        #endregion
    }
}
