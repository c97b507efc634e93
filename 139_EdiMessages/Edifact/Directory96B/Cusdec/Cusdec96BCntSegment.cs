/*
 * Holds the CNT control-total segment as a qualifier and a control value, both digit strings.
 * BuildSegment checks both values and writes them as two components of a single element.
 * ParseSegment expects that same shape.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BCntSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_ControlValue;

        /// <summary>
        /// One or two digits.
        /// </summary>
        [ValidRegex(@"^[0-9]{1,2}$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        /// <summary>
        /// One to seven digits.
        /// </summary>
        [ValidRegex(@"^[0-9]{1,7}$")]
        public string ControlValue
        {
            get { return m_ControlValue; }
            set { m_ControlValue = value; }
        }

        internal Cusdec96BCntSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }

        public override string BuildSegment()
        {
            // Both values are checked before any text is built.
            PropertyValidator.Validate(this);

            StringBuilder result = (new StringBuilder("CNT"));
            result.Append(CharacterSet.IS3);
            result.Append(m_Qualifier);
            result.Append(CharacterSet.IS1);
            result.Append(m_ControlValue);
            result.Append(CharacterSet.IS4); // segment delimiter
            return result.ToString();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment)) throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            // The segment needs exactly two elements, tag and data, and the data element needs
            // exactly two components; components 5 and 42 give qualifier 5, value 42.
            string[] segments = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] countElements = EdiSplitter.SplitElementExact(segments[1], CharacterSet, 2);
            m_Qualifier = countElements[0];
            m_ControlValue= countElements[1];
        }
    }
}
