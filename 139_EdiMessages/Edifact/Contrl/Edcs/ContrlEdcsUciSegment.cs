using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.Edcs
{
    /// <summary>
    /// EDIFACT Interchange Response (UCI) segment class
    /// This class builds and parses the message header
    /// </summary>
    [Serializable]
    public class ContrlEdcsUciSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_ActionCode;
        private string m_ComponentNumber;
        private string m_ElementNumber;
        private string m_ErrorCode;
        private string m_PartnerIdentificationCode;
        private string m_Recipient;
        private string m_ReverseRoutingAddress;
        private string m_Sender;
        private string m_SegmentTag;
        private string m_UniqueReference;
        #endregion

        #region Properties

        ///<summary>
        /// (Mandatory) Code identifying the action taken on the interchange.
        ///</summary>
        public string ActionCode
        {
            get { return m_ActionCode; }
        }


        ///<summary>
        /// Indicates the component data element in error.
        /// Populated from the second component of the element number data.
        ///</summary>
        public string ComponentNumber
        {
            get { return m_ComponentNumber; }
        }

        ///<summary>
        /// Indicates order of component data element in error.
        /// Mandatory if SegmentTag is populated.
        /// When reporting a data element in error and the data element number is not available an "E" is used.
        ///</summary>
        public string ElementNumber
        {
            get { return m_ElementNumber; }
        }
        ///<summary>
        /// Code identifying the nature of the error found at interchange level.
        ///</summary>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }

        ///<summary>
        /// Identity code qualifier of the sender. Populated with IATA.
        /// Identifies the "Message for recipient code" received in the EDIFACT header segment.
        /// Must be present for all CONTRL messages, both FS & CS.
        ///</summary>
        public string PartnerIdentificationCode
        {
            get { return m_PartnerIdentificationCode; }
        }

        ///<summary>
        /// (Mandatory) EDRCHIEF recipient code.
        /// Must be present for all CONTRL messages, both FS & CS.
        ///</summary>
        public string Recipient
        {
            get { return m_Recipient; }
        }

        ///<summary>
        /// EDRs use. Reverse Routing Address, populated from UNB segment.
        /// Must be present for all CONTRL messages, both FS & CS.
        /// Only populated when sending a customs status message via EDCS.  Populated from the UNB segment.
        ///</summary>
        public string ReverseRoutingAddress
        {
            get { return m_ReverseRoutingAddress; }
        }

        ///<summary>
        /// (Mandatory) EDRCHIEF sender code.
        /// Must be present for all CONTRL messages, both FS & CS.
        ///</summary>
        public string Sender
        {
            get { return m_Sender; }
        }

        ///<summary>
        /// Indicates EDIFACT tag of segment in error (eg LOC).
        /// Uppercase tags must be populated without spaces or other non-alpha characters.
        ///</summary>
        public string SegmentTag
        {
            get { return m_SegmentTag; }
        }
        ///<summary>Segment reference is a unique reference from the UNB segment being responded to.
        ///</summary>
        public string UniqueReference
        {
            get { return m_UniqueReference; }
        }

        #endregion


        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal ContrlEdcsUciSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI header segment into individual element values 
        /// </summary>
        /// <param name="segment">EDI UCI segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] dataElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 5);

            if ((dataElements[0].Trim() == "UCI") && (dataElements[3].Trim() == "EDRCHIEF"))
            {
                ParseMandatoryElements(dataElements);
                if (dataElements.Length > 5)
                {
                    ParseConditionalElements(dataElements);
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private void ParseMandatoryElements(string[] elements)
        {
            m_UniqueReference = elements[1].Trim();
            string[] senderAndFlag = EdiSplitter.SplitElementExact(elements[2], CharacterSet, 3);
            m_Sender = senderAndFlag[0].Trim();
            m_PartnerIdentificationCode = senderAndFlag[1].Trim();
            m_ReverseRoutingAddress = senderAndFlag[2].Trim();
            m_Recipient = elements[3].Trim();
            m_ActionCode = elements[4].Trim();
        }

        private void ParseConditionalElements(string[] elements)
        {
            m_ErrorCode = elements[5].Trim();
            if (elements.Length > 6)
            {
                m_SegmentTag = elements[6].Trim();
                if (elements.Length>7)
                {
                    string[] elementAndComponent = EdiSplitter.SplitElement(elements[7], CharacterSet);
                    m_ElementNumber = elementAndComponent[0].Trim();
                    if (elementAndComponent.Length > 1)
                    {
                        m_ComponentNumber = elementAndComponent[1].Trim();
                    }
                }
            }
        }
    }
}
