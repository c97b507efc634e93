using System;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
    /// <summary>
    /// EDIFACT Message Trailer (UNT) segment class
    /// This class builds and parses the message Trailer
    /// </summary>
    [Serializable]
    public class UntSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_SegmentCount = String.Empty;
        private string m_MessageIdentifier = String.Empty;
        #endregion
 
        #region Properties
        /// <summary>
        /// Total segments contained in the message
        /// </summary>
        public string SegmentCount
        {
            get
            {
                return m_SegmentCount;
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
        #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal UntSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the UNT segment, holding the segment count of the given message and the message reference.
        /// </summary>
        /// <param name="message">message whose segments are counted</param>
        /// <returns>EI UNT segment</returns>
        public string BuildSegment(string message)
        {
            StringBuilder segment = new StringBuilder("UNT");
            segment.Append(CharacterSet.IS3);
            m_SegmentCount = EdiMessageBase.GetSegmentCount(message, CharacterSet);
            segment.Append(m_SegmentCount);
            segment.Append(CharacterSet.IS3);
            segment.Append(m_MessageIdentifier);
            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI UNT segment into individual element values
        /// </summary>
        /// <param name="segment">EDI UNT segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            char[] delimiter = {CharacterSet.IS1, CharacterSet.IS3};
            string[] dataElements = segment.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
            m_SegmentCount = dataElements[ElementIndex.Second];
            m_MessageIdentifier = dataElements[ElementIndex.Third].EndsWith(CharacterSet.IS4.ToString(), StringComparison.CurrentCulture) 
                ? dataElements[ElementIndex.Third].Substring(0, dataElements[ElementIndex.Third].Length - 1)
                : dataElements[ElementIndex.Third].Substring(0, dataElements[ElementIndex.Third].Length);
        }
    }
}
