using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public class UcmSegment : AbstractSegmentBase
    {
        private string m_ReferenceNumber;
        private string m_CommonAccessReference;
        private string m_MessageType;
        private string m_VersionNumber;
        private string m_ReleaseNumber;
        private string m_ControllingAgency;
        private string m_AssignedCode;

        /// <summary>
        /// M an..14
        /// Service reference number
        /// </summary>
        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
            set { m_ReferenceNumber = value; }
        }
        /// <summary>
        /// M an..35
        /// Common access reference
        /// </summary>
        public string CommonAccessReference
        {
            get { return m_CommonAccessReference; }
            set { m_CommonAccessReference = value; }
        }
        /// <summary>
        /// M an..6
        /// Identification of the type of message for which this is a response
        /// </summary>
        public string MessageType
        {
            get { return m_MessageType; }
            set { m_MessageType = value; }
        }
        /// <summary>
        /// M an..3
        /// Version number of message for which this is a response
        /// </summary>
        public string VersionNumber
        {
            get { return m_VersionNumber; }
            set { m_VersionNumber = value; }
        }
        /// <summary>
        /// M an..3
        /// Release number of message for which this is a response
        /// </summary>
        public string ReleaseNumber
        {
            get { return m_ReleaseNumber; }
            set { m_ReleaseNumber = value; }
        }
        /// <summary>
        /// M an..2
        /// Controlling agency of message of for which this is a response
        /// </summary>
        public string ControllingAgency
        {
            get { return m_ControllingAgency; }
            set { m_ControllingAgency = value; }
        }
        /// <summary>
        /// M an..6
        /// Assigned code of message of for which this is a response
        /// </summary>
        public string AssignedCode
        {
            get { return m_AssignedCode; }
            set { m_AssignedCode = value; }
        }

        internal UcmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }

        public override void ParseSegment(string segment)
        {
            var elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            var references = EdiSplitter.SplitElementExact(elements[1], CharacterSet, 2);
            var identifiers = EdiSplitter.SplitElementExact(elements[2], CharacterSet, 5);
            m_ReferenceNumber = references[0];
            m_CommonAccessReference = references[1];
            m_MessageType = identifiers[0];
            m_VersionNumber = identifiers[1];
            m_ReleaseNumber = identifiers[2];
            m_ControllingAgency = identifiers[3];
            m_AssignedCode = identifiers[4];
        }
    }
}
