using System;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
    /// <summary>
    /// EDIFACT Interchange Control Trailer (UNZ) segment class
    /// This class builds and parses the interchange trailer
    /// </summary>
    [Serializable]
    public class UnzSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_SystemQualifier = String.Empty;
        private string m_MessageIdentifier = String.Empty;
        private string m_ApplicationReference = String.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// (read/write) Sender qualifier  segment
        /// </summary>
        internal string SystemQualifier
        {
            get
            {
                return m_SystemQualifier;
            }
            set
            {
                m_SystemQualifier = value;
            }
        }

        /// <summary>
        /// (read/write) Access reference for the message
        /// </summary>
        internal string MessageIdentifier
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
        /// Application Reference
        /// </summary>
        public string ApplicationReference
        {
            get
            {
                return m_ApplicationReference;
            }
        }
        #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal UnzSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract BuildSegment method to build the EI UNZ segment from the member variables
        /// </summary>
        /// <returns>EI UNZ segment</returns>
        public override string BuildSegment()
        {
            StringBuilder segment = new StringBuilder("UNZ");
            segment.Append(CharacterSet.IS3);
            segment.Append("1");
            segment.Append(CharacterSet.IS3);
            segment.Append(m_SystemQualifier + m_MessageIdentifier);
            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI UNZ segment into individual element values
        /// </summary>
        /// <param name="segment">EDI UNZ segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            char[] delimiter = {CharacterSet.IS1, CharacterSet.IS3};
            string[] dataElements = segment.Split(delimiter);
            
            // Check if we got some thing in application reference 
            if (dataElements[ElementIndex.Third].Length > 0)
            {
                m_ApplicationReference = dataElements[ElementIndex.Third].EndsWith(CharacterSet.IS4.ToString(), StringComparison.CurrentCulture) 
                    ? dataElements[ElementIndex.Third].Substring(0, dataElements[ElementIndex.Third].Length - 1)
                    : dataElements[ElementIndex.Third].Substring(0, dataElements[ElementIndex.Third].Length);
            }
        }
    }
}
