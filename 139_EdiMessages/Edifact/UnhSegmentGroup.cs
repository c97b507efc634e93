using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
    /// <summary>
    /// EDIFACT Message Header (UNH) segment class
    /// This class builds and parses the message header
    /// </summary>
    [Serializable]
    public class UnhSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_MessageIdentifier = String.Empty;
        private string m_MessageType = String.Empty;
        private string m_MessageReleaseVersion = String.Empty;
        private string m_Directory = String.Empty;
        private string m_ControllingAgency = String.Empty;
        private string m_AssociationAssignedCode = String.Empty;
        private string m_CommonAccessReference = String.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Access reference for the message
        /// </summary>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]"), ValidStringLength(1, 14)]
        public string MessageIdentifier
        {
            get
            {
                return m_MessageIdentifier;
            }
            set
            {
                m_MessageIdentifier = value;
            }
        }

        /// <summary>
        /// Message type
        /// </summary>
        [ValidRegexAttribute(@"^[A-Za-z0-9]{6}$")]
        public string MessageType
        {
            get
            {
                return m_MessageType;
            }
            set
            {
                m_MessageType = value;
            }
        }
        /// <summary>
        /// A code issued by the controlling agency denoting the release within the data 
        /// element maintenance number given in UNH element (0052) for the message type
        /// </summary>
        [ValidRegexAttribute(@"^[A-Za-z0-9]{1,3}$")]
        public string MessageReleaseVersion
        {
            get
            {
                return m_MessageReleaseVersion;
            }
            set
            {
                m_MessageReleaseVersion = value;
            }
        }

        /// <summary>
        /// Directory within the UNSM
        /// </summary>
        [ValidRegexAttribute(@"^[A-Za-z0-9]{1,3}$")]
        public string Directory
        {
            get
            {
                return m_Directory;
            }
            set
            {
                m_Directory = value;
            }
        }

        /// <summary>
        /// Code identifying the agency controlling the specification, maintenance and 
        /// publication of the message type.
        /// </summary>
        [ValidRegexAttribute(@"^[A-Za-z0-9]{1,2}$")]
        public string ControllingAgency
        {
            get
            {
                return m_ControllingAgency;
            }
            set
            {
                m_ControllingAgency = value;
            }
        }

        /// <summary>
        /// Code identifying a specific registered message type structure that has been 
        /// issued by an agency.
        /// </summary>
        [ValidRegexAttribute(@"^[a-zA-Z0-9]*$")]
        public string AssociationAssignedCode
        {
            get
            {
                return m_AssociationAssignedCode;
            }
            set
            {
                m_AssociationAssignedCode = value;
            }
        }

        /// <summary>
        /// Common access reference
        /// Unique reference to be quoted for any message relating to this message
        /// (optional).  This value, where present, will be automatically populated 
        /// when the string in this section is built.
        /// </summary>
        public string CommonAccessReference
        {
            get
            {
                return m_CommonAccessReference;
            }
        }
        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        public UnhSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract BuildSegment method to build the EI UNH segment from the member variables
        /// </summary>
        /// <returns>EI UNH segment</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            StringBuilder segment = new StringBuilder("UNH");

            segment.Append(CharacterSet.IS3);
            segment.Append(m_MessageIdentifier);
            segment.Append(CharacterSet.IS3);
            segment.Append(m_MessageType);
            segment.Append(CharacterSet.IS1);
            segment.Append(m_MessageReleaseVersion);
            segment.Append(CharacterSet.IS1);
            segment.Append(m_Directory);
            segment.Append(CharacterSet.IS1);
            segment.Append(m_ControllingAgency);
            if (!String.IsNullOrEmpty(m_AssociationAssignedCode))
            {
                segment.Append(CharacterSet.IS1);
                segment.Append(AssociationAssignedCode);
            }
            segment.Append(CharacterSet.IS3);
            m_CommonAccessReference = EdiMessageBase.GenerateAccessReference();
            segment.Append(m_CommonAccessReference);
            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI UNH segment into individual element values
        /// </summary>
        /// <param name="segment">EDI UNH segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            string[] segmentComponents = EdiSplitter.SplitSegment(segment, CharacterSet);

            MessageIdentifier = segmentComponents[1];
            string[] dataElements = EdiSplitter.SplitElement(segmentComponents[2], CharacterSet);

            MessageType = dataElements[ElementIndex.First];
            MessageReleaseVersion = dataElements[ElementIndex.Second];
            Directory = dataElements[ElementIndex.Third];
            ControllingAgency = dataElements[ElementIndex.Fourth];
            if (dataElements.Length > ElementIndex.Fifth)
            {
                AssociationAssignedCode = dataElements[ElementIndex.Fifth];
            }
            if (segmentComponents.Length > 3)
            {
                m_CommonAccessReference = segmentComponents[3];
            }
        }
    }
}
