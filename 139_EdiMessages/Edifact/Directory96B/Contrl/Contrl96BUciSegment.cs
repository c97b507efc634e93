using System;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl
{
    [Serializable]
    public class Contrl96BUciSegment : AbstractSegmentBase
    {
        private string m_InterchangeControlReference;
        private string m_SenderIdentification;
        private string m_SenderIdentificationCodeQualifier;
        private string m_SenderReverseRoutingAddress;
        private string m_RecipientIdentification;
        private string m_RecipientIdentificationCodeQualifier;
        private string m_RecipientRoutingAddress;
        private string m_ActionCode;
        private string m_SyntaxErrorCode;
        private string m_ServiceSegmentTagCode;
        private string m_ComponentPosition;
        private string m_ElementPositionInSegment;

        /// <summary>
        /// Interchange control number as contained in the UNB segment of the interchange content of the message, which is being acknowledged.
        /// </summary>
        /// <remarks>n14</remarks>
        public string InterchangeControlReference
        {
            get { return m_InterchangeControlReference; }
        }

        /// <summary>
        /// Identification of the sender.
        /// </summary>
        /// <remarks>an..35</remarks>
        public string SenderIdentification
        {
            get { return m_SenderIdentification; }
        }

        /// <summary>
        /// Code describing the type of sender identification.
        /// </summary>
        /// <remarks>an..4</remarks>
        public string SenderIdentificationCodeQualifier
        {
            get { return m_SenderIdentificationCodeQualifier; }
        }

        /// <summary>
        /// Routing address associated with the sender(used for further interchange distribution )/addressee.
        /// </summary>
        /// <remarks>an..14</remarks>
        public string SenderReverseRoutingAddress
        {
            get { return m_SenderReverseRoutingAddress; }
        }

        /// <summary>
        /// Identification of the recipient.
        /// </summary>
        /// <remarks>an..35</remarks>
        public string RecipientIdentification
        {
            get { return m_RecipientIdentification; }
        }

        /// <summary>
        /// Code describing the type of recipient identification.
        /// </summary>
        /// <remarks>an..4</remarks>
        public string RecipientIdentificationCodeQualifier
        {
            get { return m_RecipientIdentificationCodeQualifier; }
        }

        /// <summary>
        /// Routing address of the recipient, all or part of which may be used for further interchange distribution.
        /// </summary>
        /// <remarks>an..14</remarks>
        public string RecipientRoutingAddress
        {
            get { return m_RecipientRoutingAddress; }
        }

        /// <summary>
        /// Code signifying the function of the recipient of the message as defined by the sender of the message.
        /// </summary>
        /// <remarks>an1</remarks>
        public string ActionCode
        {
            get { return m_ActionCode; }
        }

        /// <summary>
        /// Code indicating a syntax error when using EDIFACT syntax. Refer to Part 5, Chapter 5 (Response Codes) of the Trade Data Interchange Directory for full list of values.
        /// </summary>
        /// <remarks>an3</remarks>
        public string SyntaxErrorCode
        {
            get { return m_SyntaxErrorCode; }
        }

        /// <summary>
        /// Tag of the erroneous service segment.
        /// </summary>
        /// <remarks>an3</remarks>
        public string ServiceSegmentTagCode
        {
            get { return m_ServiceSegmentTagCode; }
        }

        /// <summary>
        /// Component position within element
        /// </summary>
        /// <remarks>an 2</remarks>
        public string ComponentPosition
        {
            get { return m_ComponentPosition; }
        }

        /// <summary>
        /// Element position within segment.
        /// </summary>
        /// <remarks>an 4</remarks>
        public string ElementPositionInSegment
        {
            get { return m_ElementPositionInSegment; }
        }

        internal Contrl96BUciSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {}

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            if (elements.Length < 5 || elements.Length > 8 || elements[0] != "UCI")
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "UCI"));
            Parse0020Element(elements[1]);
            ParseS002Element(elements[2]);
            ParseS003Element(elements[3]);
            Parse0083Element(elements[4]);
            ParseOptionalElements(elements);
        }

        private void ParseOptionalElements(string[] elements)
        {
            if (elements.Length > 5)
                m_SyntaxErrorCode = elements[5];
            if (elements.Length > 6)
                m_ServiceSegmentTagCode = elements[6];
            if (elements.Length > 7)
                ParseS011Element(elements[7]);
        }

        private void ParseS011Element(string element)
        {
            string[] tempElements = EdiSplitter.SplitElement(element, CharacterSet);
            if (tempElements.Length < 1 || tempElements.Length > 2 || string.IsNullOrEmpty(tempElements[0]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "S011"));
            }
            m_ElementPositionInSegment = tempElements[0];
            if (tempElements.Length > 1)
                m_ComponentPosition = tempElements[1];
        }

        private void Parse0083Element(string element)
        {
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "0083"));
            m_ActionCode = element;
        }

        private void ParseS003Element(string element)
        {
            string[] components = EdiSplitter.SplitElement(element, CharacterSet);
            if (string.IsNullOrEmpty(components[0]) || components.Length < 1 || components.Length > 3)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "S003"));
            }
            m_RecipientIdentification = components[0];
            if (components.Length > 1)
                m_RecipientIdentificationCodeQualifier = components[1];
            if (components.Length > 2)
                m_RecipientRoutingAddress = components[2];
        }

        private void ParseS002Element(string element)
        {
            string[] components = EdiSplitter.SplitElement(element, CharacterSet);
            if (string.IsNullOrEmpty(components[0]) || components.Length < 1 || components.Length > 3)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "S002"));
            }
            m_SenderIdentification = components[0];
            if (components.Length > 1)
                m_SenderIdentificationCodeQualifier = components[1];
            if (components.Length > 2)
                m_SenderReverseRoutingAddress = components[2];
        }

        private void Parse0020Element(string element)
        {
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "0020"));
            m_InterchangeControlReference = element;
        }
    }
}
