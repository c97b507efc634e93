using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl
{
    /// <summary>
    /// EDIFACT Message Actions Syntax Error (UCD) segment class
    /// This class builds and parses the message actions syntax error code.
    /// </summary>
    [Serializable]
    public class ContrlUcdSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_ErrorCode;
        private string m_ElementNumber;
        private string m_ComponentNumber;
        #endregion

        #region Properties
        /// <summary>
        /// Code male to indicate the type of error found on the data element.
        /// </summary>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }
        /// <summary>
        /// Identifies the value found on the input data position in error.
        /// </summary>
        public string ElementNumber
        {
            get { return m_ElementNumber; }
        }
        /// <summary>
        /// A code used to indicate the value found on the input position in error.
        /// </summary>
        public string ComponentNumber
        {
            get { return m_ComponentNumber; }
        }
        #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal ContrlUcdSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI header segment into individual element values 
        /// </summary>
        /// <param name="segment">EDI UCD segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] dataElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);

            if (dataElements[0] == "UCD")
            {
                m_ErrorCode = dataElements[1].Trim();
                string[] elementAndComponent = EdiSplitter.SplitElement(dataElements[2], CharacterSet);
                m_ElementNumber = elementAndComponent[0].Trim();
                if (elementAndComponent.Length > 1)
                {
                    m_ComponentNumber = elementAndComponent[1].Trim();
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
