using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl
{
    /// <summary>
    /// EDIFACT Message Response (UCM) segment class.
    /// This class builds and parses the message response segment.
    /// </summary>
    [Serializable]
    public class ContrlUcmSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_MovementReferenceNumber;
        private string m_OriginalMessageType;
        private string m_Version;
        private string m_ReleaseNumber;
        private string m_ControllingAgency;
        private string m_AssignedCode;
        private string m_ActionCode;
        private string m_ErrorCode;
        private string m_SegmentTagError;
        private string m_ElementNumberError;
        private string m_ComponentNumberError;
        #endregion

        #region Properties
        /// <summary>
        /// Unique reference to identify the message being reported on.
        /// </summary>
        public string MovementReferenceNumber
        {
            get { return m_MovementReferenceNumber; }
        }
        /// <summary>
        /// Message type to which the report relates.
        /// </summary>
        public string OriginalMessageType
        {
            get { return m_OriginalMessageType; }
        }
        /// <summary>
        /// Contains a defined value representing the version number of the relevant message type standard. 
        /// Example value 'D'.
        /// </summary>
        public string Version
        {
            get { return m_Version; }
        }
        /// <summary>
        /// Contains a defined value representing the release number within the relevant message standard 
        /// indicated by the Version. Example value '95b'.
        /// </summary>
        public string ReleaseNumber
        {
            get { return m_ReleaseNumber; }
        }
        /// <summary>
        /// Used to identify the controlling agency which issues the relevant message standards. 
        /// Example value 'UN'.
        /// </summary>
        public string ControllingAgency
        {
            get { return m_ControllingAgency; }
        }
        /// <summary>
        /// Used to identify the version number of the message type (ie. number of iterations to the version).
        /// </summary>
        public string AssignedCode
        {
            get { return m_AssignedCode; }
        }
        /// <summary>
        /// Code identifying the action required or has occured as a result of the message being transmitted.
        /// </summary>
        public string ActionCode
        {
            get { return m_ActionCode; }
        }
        /// <summary>
        /// Code identifying the nature of the problem encountered at message level.
        /// </summary>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }
        /// <summary>
        /// EDIFACT tag which identifies the segment in error.
        /// </summary>
        public string SegmentTagError
        {
            get { return m_SegmentTagError; }
        }
        ///<summary>
        /// Identifies the data element in error by UN/EDIFACT position.
        ///</summary>
        public string ElementNumberError
        {
            get { return m_ElementNumberError; }
        }
        /// <summary>
        /// Identifies the component data element in error by UN/EDIFACT position (i.e. the value found on a 
        /// component data element in a composite data element).
        /// </summary>
        public string ComponentNumberError
        {
            get { return m_ComponentNumberError; }
        }
        #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal ContrlUcmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI header segment into individual element values 
        /// </summary>
        /// <param name="segment">EDI UCM segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            string[] dataElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 4);
            if (dataElements[0].Trim() == "UCM")
            {
                m_MovementReferenceNumber = dataElements[1].Trim();
                string[] messageReferenceData = EdiSplitter.SplitElementExact(dataElements[2], CharacterSet, 5);
                m_OriginalMessageType = messageReferenceData[0].Trim();
                m_Version = messageReferenceData[1].Trim();
                m_ReleaseNumber = messageReferenceData[2].Trim();
                m_ControllingAgency = messageReferenceData[3].Trim();
                m_AssignedCode = messageReferenceData[4].Trim();
                m_ActionCode = dataElements[3].Trim();

                if (dataElements.Length > 4)
                {
                    PopualteConditionalProperties(dataElements);
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private void PopualteConditionalProperties(string[] elements)
        {
            m_ErrorCode = elements[4].Trim();
            if (elements.Length > 5)
            {
                m_SegmentTagError = elements[5].Trim();
                if (elements.Length > 6)
                {
                    string[] elementData = EdiSplitter.SplitElementMinimum(elements[6], CharacterSet, ElementIndex.Second);
                    m_ElementNumberError = elementData[0].Trim();
                    if (elementData.Length > 1)
                    {
                        m_ComponentNumberError = elementData[1].Trim();
                    }
                }
            }
        }
    }
}
