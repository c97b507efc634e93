using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
    /// <summary>
    /// EDIFACT Section Control segment class
    /// This class builds and parses the section control
    /// </summary>
    [Serializable]
    public class UnsSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_Qualifier = String.Empty;
        #endregion

        #region Properties
        /// <summary>
        /// Section identification qualifier
        /// </summary>
        [ValidRegexAttribute(@"^[a-zA-Z]$")]
        public string Qualifier
        {
            get
            {
                return m_Qualifier;
            }
            set
            {
                m_Qualifier = value;
            }
        }
       #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        /// <param name="qualifier">The control type qualifier, which is "S" when the section header is send and "D" if the data is send</param>
        internal UnsSegment(IEdiCharacterSet characterSet, string qualifier)
            : base(characterSet)
        {
            m_Qualifier = qualifier;
        }

        /// <summary>
        /// Implementation of abstract BuildSegment method to build the EI UNS segment from the member variables
        /// </summary>
        /// <returns>EI UNS segment</returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            return "UNS" + CharacterSet.IS3.ToString() + m_Qualifier + CharacterSet.IS4.ToString();
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI UNS segment into individual element values
        /// </summary>
        /// <param name="segment">EDI UNS segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            string[] dataElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, ElementIndex.Third);
            m_Qualifier = dataElements[1];
        }
    }
}
