/*
 * Models one UCM segment of a CONTRL message together with the UCS segments that follow it.
 * ParseSegment receives a group string made of the UCM and its trailing segments, each ending in
 * IS4, and splits it. ParseUcmSegment reads the UCM elements, and each UCS is then bundled with
 * the segments after it for a Contrl96BUcsSegment to parse. Empty 0062, S009 and 0083 elements
 * throw, while 0085, the service segment tag and S011 are read only when present. All values are
 * exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl
{
    [Serializable]
    public class Contrl96BUcmSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Only ParseAssociatedSegments fills this list, with one entry per UCS group.
        /// </summary>
        private Collection<Contrl96BUcsSegment> m_SegmentErrorDescriptionDetails;
        private string m_ActionCode;
        private string m_AssociationAssignedCode;
        private string m_ComponentPosition;
        private string m_ControllingAgency;
        private string m_ElementPositionInSegment;
        private string m_RequestReferenceNumber;
        private string m_RequestReleaseNumber;
        private string m_RequestType;
        private string m_RequestVersion;
        private string m_ServiceSegmentTagCode;
        private string m_SyntaxErrorCode;

        /// <summary>
        /// Message reference number of the message being acknowledged.
        /// </summary>
        /// <remarks>an..14</remarks>
        public string MessageReferenceNumber
        {
            get { return m_RequestReferenceNumber; }
        }

        /// <summary>
        /// Type of message being acknowledged.
        /// </summary>
        /// <remarks>an..6</remarks>
        public string MessageType
        {
            get { return m_RequestType; }
        }

        /// <summary>
        /// Version number of the message being acknowledged.
        /// </summary>
        /// <remarks>an..3</remarks>
        public string MessageVersion
        {
            get { return m_RequestVersion; }
        }

        /// <summary>
        /// Release number of the message being acknowledged
        /// </summary>
        /// <remarks>an..3</remarks>
        public string MessageReleaseNumber
        {
            get { return m_RequestReleaseNumber; }
        }

        /// <summary>
        /// Controlling agency of the message being acknowledged.
        /// </summary>
        /// <remarks>an..3</remarks>
        public string ControllingAgency
        {
            get { return m_ControllingAgency; }
        }

        /// <summary>
        /// Association assigned to the message type concerned, by its controlling agency.
        /// </summary>
        /// <remarks>an..6</remarks>
        public string AssociationAssignedCode
        {
            get { return m_AssociationAssignedCode; }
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

        public ReadOnlyCollection<Contrl96BUcsSegment> SegmentErrorDescriptionDetails
        {
            // Each read wraps the live list, so it reflects later parsing but cannot be changed
            // through the wrapper.
            get { return new ReadOnlyCollection<Contrl96BUcsSegment>(m_SegmentErrorDescriptionDetails); }
        }

        internal Contrl96BUcmSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_SegmentErrorDescriptionDetails = new Collection<Contrl96BUcsSegment>();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            // Splitting on the segment terminator puts the UCM first, followed by any UCS and UCD
            // segments of the group.
            string[] tempSegment = EdiSplitter.SplitMessage(segment, CharacterSet);
            ParseUcmSegment(tempSegment[0]);
            ParseAssociatedSegments(tempSegment);
        }

        private void ParseAssociatedSegments(string[] segments)
        {
            // A lone UCM has no associated segments, so the list stays empty.
            if (segments.Length == 1)
                return;
            foreach (StringBuilder ucsSegmentGroup in GroupAssociatedSegments(segments))
            {
                var ucsSegment = new Contrl96BUcsSegment(CharacterSet);
                // The entry is added before parsing, so a UCS that fails to parse still remains in
                // the list.
                m_SegmentErrorDescriptionDetails.Add(ucsSegment);
                ucsSegment.ParseSegment(ucsSegmentGroup.ToString());
            }
        }

        private IEnumerable<StringBuilder> GroupAssociatedSegments(string[] segments)
        {
            var segmentGroup = new List<StringBuilder>();
            StringBuilder tempSegmentGroup = new StringBuilder();
            for (int i = 1; i < segments.Length; i++)
            {
                // Each UCS starts a new group, and the segments after it that are not UCS are
                // appended to that group.
                if (segments[i].Substring(0, 3) == "UCS")
                {
                    tempSegmentGroup = new StringBuilder();
                    segmentGroup.Add(tempSegmentGroup);
                }
                tempSegmentGroup.Append(segments[i]);
                // IS4 is re-added so the UCS parser can split its group back into segments.
                tempSegmentGroup.Append(CharacterSet.IS4);
            }
            return segmentGroup;
        }

        private void ParseUcmSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            // The element count depends on which optional trailing elements are present, and
            // ParseOptionalElements checks them by length.
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            // Index 0 is the tag and indexes 1 to 3 hold the mandatory 0062, S009 and 0083, so
            // fewer than four entries cannot form a UCM.
            if (elements.Length < 4)
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            Parse0062Element(elements[1]);
            ParseS009Element(elements[2]);
            Parse0083Element(elements[3]);
            ParseOptionalElements(elements);
        }

        private void ParseOptionalElements(string[] elements)
        {
            // Meaning is decided by position: index 4 is the syntax error code, 5 the service
            // segment tag and 6 the S011 position. An array of six entries sets the first two of
            // these and leaves both position fields null.
            if (elements.Length > 4)
                m_SyntaxErrorCode = elements[4];
            if (elements.Length > 5)
                m_ServiceSegmentTagCode = elements[5];
            if (elements.Length > 6)
                ParseOptionalS011Segment(elements[6]);
        }

        private void ParseOptionalS011Segment(string element)
        {
            // An empty S011 is allowed and leaves both position fields null.
            if (string.IsNullOrEmpty(element))
                return;
            string[] components = EdiSplitter.SplitElement(element, CharacterSet);
            if (components.Length < 1 || components.Length > 2)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX, 
                                                            "S011"));
            m_ElementPositionInSegment = components[0];
            if (components.Length > 1)
                m_ComponentPosition = components[1];
        }

        private void Parse0083Element(string element)
        {
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "0083"));
            m_ActionCode = element;
        }

        private void ParseS009Element(string element)
        {
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "S009"));
            string[] components = EdiSplitter.SplitElement(element, CharacterSet);

            // S009 needs four parts (message type, version, release number and controlling agency,
            // in that order), plus an optional fifth part, the association assigned code. Three or
            // six parts throw.
            if (components.Length < 4 || components.Length > 5)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "S009"));
            // Components are mapped by position. For the parts ORDERS, D, 96B and UN, the type is
            // ORDERS, the version D, the release 96B and the agency UN.
            m_RequestType = components[0];
            m_RequestVersion = components[1];
            m_RequestReleaseNumber = components[2];
            m_ControllingAgency = components[3];
            if (components.Length > 4)
                m_AssociationAssignedCode = components[4];
        }

        private void Parse0062Element(string element)
        {
            // The message reference number is mandatory, so an empty value throws.
            if (string.IsNullOrEmpty(element))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.ErrorParsingX,
                                                            "0062"));
            m_RequestReferenceNumber = element;
        }
    }
}
