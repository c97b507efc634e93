namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Globalization;
    using System.Text;
    using Properties;
    using CYRETIX.Sequoia.Common;

    /// <summary>
    /// UKCINV EAC Message
    /// </summary>
    /// <remarks>
    /// Outbound messages send an association between a declaration UCR and an aggregated shipment UCR
    /// Inbound messages usually confirm the association. They may be used to require a declaration as part
    /// of an aggreagted shipment.
    /// EDIFACT version: 96B
    /// Guideline version: 1.9
    /// See UKSchema_documentation.pdf for more information
    /// </remarks>
    [Serializable]
    public class UkcinvEacMessage : UkcinvBaseMessage, IUkctrlReferencesMessage
    {
        #region Private Members
        private UkcinvBgmSegment m_BgmBeginningOfMessage;
        private UkcinvRffMasterUcrSegment m_RffMasterUcr;
        private UkcinvRffUcrSegment m_RffUcr;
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
        /// Gets the UCR of the declaration being associated with an aggregated shipment
        /// </summary>
        public UkcinvRffUcrSegment RffUcr
        {
            get
            {
                return m_RffUcr;
            }
        }

        /// <summary>
        /// Gets the Master UCR which the declaration is being asocciated with, ie the aggregated shipment UCR.
        /// </summary>
        public UkcinvRffMasterUcrSegment RffMasterUcr
        {
            get
            {
                return m_RffMasterUcr;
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
                if (RffMasterUcr == null || string.IsNullOrEmpty(RffMasterUcr.Ucr))
                {
                    return Resources.UkcinvEacDisassociationMessageDescription;
                }
                else
                {
                    return Resources.UkcinvEacAssociationMessageDescription;
                }
            }
        }
        #endregion

        #region UkcinvBaseMessage Implementation
        /// <summary>
        /// Initializes a new instance of the UkcinvEacMessage class
        /// </summary>
        public UkcinvEacMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new UkcinvBgmSegment(CharacterSet, "EAC");
            m_RffUcr = new UkcinvRffUcrSegment(CharacterSet);
            m_RffMasterUcr = new UkcinvRffMasterUcrSegment(CharacterSet);
        }

        /// <summary>
        /// Builds teh contents of the EDI message body.
        /// </summary>
        protected override string BuildMessageContent()
        {
            StringBuilder bodyContent = new StringBuilder();

            string bgm = BgmBeginningOfMessage.BuildSegment();
            string rffUcr = RffUcr.BuildSegment();
            string rffMasterUcr = RffMasterUcr.BuildSegment();

            if (string.IsNullOrEmpty(rffUcr)
                && string.IsNullOrEmpty(rffMasterUcr))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InsufficientDataToBuildMessageX, "Edifact.Directory00A.UkcinvEacMessage"));
            }

            bodyContent.Append(bgm);
            bodyContent.Append(rffUcr);
            bodyContent.Append(rffMasterUcr);

            return bodyContent.ToString();
        }

        protected override void ParseMessageContent(string messageContent)
        {
            if (messageContent == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, nameof(messageContent));
            }

            string[] segments = messageContent.Split(new char[] { CharacterSet.IS4 }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string segment in segments)
            {
                ParseSegment(segment + CharacterSet.IS4.ToString());
            }
        }

        private void ParseSegment(string segment)
        {
            string segmentType = segment.Substring(0, 3);

            switch (segmentType)
            {
                case "BGM":
                    m_BgmBeginningOfMessage.ParseSegment(segment);
                    break;
                case "RFF":
                    string segmentTypeQualifier = segment.Substring(4, 3);
                    switch (segmentTypeQualifier)
                    {
                        case "ABO":
                            m_RffUcr.ParseSegment(segment);
                            break;
                        case "UCN":
                            m_RffMasterUcr.ParseSegment(segment);
                            break;
                    }
                    break;
            }
        }
        #endregion
    }
}
