using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl
{
    /// <summary>
    /// A UKCTRL confirmation message.
    /// </summary>
    [Serializable]
    public class UkctrlMessage : Base912Message
    {
        private UkctrlUcxSegment m_UcxSegment;
        private Collection<UkctrlUcrSegment> m_UcrSegment;
        private string m_ReferenceNumber;
        private string m_CommonAccessReference;
        private string m_UcmMessageType;
        private string m_VersionNumber;
        private string m_ReleaseNumber;
        private string m_MessageControllingAgency;
        private string m_AssignedCode;
        private string m_MessageSubType;

        /// <summary>
        /// Gets the the UKCTRL UCx (actionCode and messageErrorCode) segment for this message.
        /// </summary>
        /// <value>An instance of <strong>UkctrlUcxSegment</strong>.</value>
        public UkctrlUcxSegment UcmMessageCodes
        {
            get
            {
                return m_UcxSegment;
            }
        }
        /// <summary>
        /// Gets a collection of the UKCTRL UCR (messageErrorIndicator) segments containing values indicating any errors on the message.
        /// </summary>
        /// <value>A collection of instances of <strong>UkctrlUcrSegment</strong>.</value>
        public ReadOnlyCollection<UkctrlUcrSegment> UcrSegmentError
        {
            get
            {
                return new ReadOnlyCollection<UkctrlUcrSegment>(m_UcrSegment);
            }
        }
        /// <summary>
        /// Gets the UKCTRLA/UKCTRLD B4 SIT reference number
        /// </summary>
        /// <value></value>
        public string ReferenceNumber
        {
            get
            {
                return m_ReferenceNumber;
            }
        }
        /// <summary>
        /// Gets the UKCTRLA/UKCTRLD B4 SIT common access reference
        /// </summary>
        /// <value></value>
        public string CommonAccessReference
        {
            get
            {
                return m_CommonAccessReference;
            }
        }
        /// <summary>
        /// Gets the Standard Message Identifier - the message being confirmed.
        /// </summary>
        /// <value></value>
        public string UcmMessageType
        {
            get
            {
                return m_UcmMessageType;
            }
        }
        /// <summary>
        /// Gets the Standard Message Identifier version number.
        /// </summary>
        /// <value></value>
        public string VersionNumber
        {
            get
            {
                return m_VersionNumber;
            }
        }
        /// <summary>
        /// Gets the Standard Message Identifier release number.
        /// </summary>
        /// <value></value>
        public string ReleaseNumber
        {
            get
            {
                return m_ReleaseNumber;
            }
        }
        /// <summary>
        /// Gets the Standard Message Identifier content controlling agency.
        /// </summary>
        /// <value></value>
        public string MessageControllingAgency
        {
            get
            {
                return m_MessageControllingAgency;
            }
        }
        /// <summary>
        /// Gets the Standard Message Identifier subset (assigned by controlling agency).
        /// </summary>
        /// <value>SISA for an SA as supported by SWIFT, or UKCTRLD for a UKCTRLD</value>
        public string AssignedCode
        {
            get
            {
                return m_AssignedCode;
            }
        }
        /// <summary>
        /// Gets the sub message type of this message.
        /// </summary>
        /// <value>Returns "NAK" if the message is a negative acknowledgement, and "ACK" if the message is a positive acknowledgement.</value>
        public override string MessageSubType
        {
            get
            {
                return m_MessageSubType;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UkctrlMessage"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        public UkctrlMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_UcrSegment = new Collection<UkctrlUcrSegment>();
        }

        /// <summary>
        /// Parses the message content.
        /// </summary>
        /// <param name="messageContent">Content of the message.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (String.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] elements = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            if (elements.Length < 2)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            ParseUcmSegment(elements[0]);
            ParseUcxSegment(elements[1]);

            if (elements.Length > 2)
            {
                ParseOptionalSegments(elements);
            }
        }

        private void ParseOptionalSegments(string[] segments)
        {
            List<StringBuilder> ucrErrors = GroupUcrSegments(segments);
            UkctrlUcrSegment currentError = null;
            foreach (StringBuilder errorSegment in ucrErrors)
            {
                currentError = new UkctrlUcrSegment(CharacterSet);
                m_UcrSegment.Add(currentError);
                currentError.ParseSegment(errorSegment.ToString());
            }
        }

        private List<StringBuilder> GroupUcrSegments(string[] segments)
        {
            List<StringBuilder> ucrErrors = new List<StringBuilder>();
            StringBuilder currentError = new StringBuilder();
            for (int count = 2; count < segments.Length; count++)
            {
                if (segments[count].Substring(0, 3) == "UCR")
                {
                    currentError = new StringBuilder();
                    ucrErrors.Add(currentError);
                }
                currentError.Append(segments[count]);
                currentError.Append(CharacterSet.IS4);
            }
            return ucrErrors;
        }

        /// <summary>
        /// Parses the UCX segment, which provides confirmation status.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        private void ParseUcxSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment) || m_UcxSegment != null)
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, "UCX"));
            }

            UkctrlUcxSegment ucxSegment = new UkctrlUcxSegment(CharacterSet);
            m_UcxSegment = ucxSegment;
            ucxSegment.ParseSegment(segment);

            if (m_UcxSegment.ActionCode == "1")
            {
                m_MessageSubType = "ACK";
            }
            else if (m_UcxSegment.ActionCode == "4")
            {
                m_MessageSubType = "NAK";
            }
        }

        /// <summary>
        /// Parses the S012 element (C017), which provides reference data.
        /// </summary>
        /// <param name="element">The token containing the S012 element.</param>
        private void ParseS012Element(string element)
        {
            string[] arrElements = EdiSplitter.SplitElement(element, CharacterSet);
            if (arrElements.Length < 1 || String.IsNullOrEmpty(arrElements[0]))
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, "S009"));
            }
            m_ReferenceNumber = arrElements[0];

            if (arrElements.Length > 1)
            {
                m_CommonAccessReference = arrElements[1];
            }
        }

        /// <summary>
        /// Parses the S009 element (S210), which details the Standard Message Identifier.
        /// </summary>
        /// <param name="element">The element.</param>
        private void ParseS009Element(string element)
        {
            string[] arrElements = EdiSplitter.SplitElementExact(element, CharacterSet, 5);
            m_UcmMessageType = arrElements[0];
            m_VersionNumber = arrElements[1];
            m_ReleaseNumber = arrElements[2];
            m_MessageControllingAgency = arrElements[3];
            m_AssignedCode = arrElements[4];
        }

        /// <summary>
        /// Parses the UCM segment.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        private void ParseUcmSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, "UCM"));
            }

            string[] arrElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            ParseS012Element(arrElements[1]);
            ParseS009Element(arrElements[2]);
        }

    }
}
