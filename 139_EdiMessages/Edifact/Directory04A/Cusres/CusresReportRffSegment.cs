/*
 * Reads one RFF segment into a qualifier and a reference value. The value is kept escaped, and
 * ReferenceValue unescapes it through the character set on every read.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    /// <summary>
    /// This is the RFF segment
    /// </summary>
    /// <remarks>
    /// Partial implementation
    /// </remarks>
    [Serializable]
    public class CusresReportRffSegment : AbstractSegmentBase
    {
        private string m_ReferenceValue;
        private string m_Qualifier;

        public string Qualifier
        {
            get { return m_Qualifier; }
        }

        public string ReferenceValue
        {
            get { return CharacterSet.UnescapeString(m_ReferenceValue); }
        }


        internal CusresReportRffSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// This parses and validates the segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // Expects exactly two components: the RFF tag and one composite that holds the
            // reference.
            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);

            // Only the tag is checked, not the qualifier, so this class can hold any RFF qualifier
            // the message sends to it.
            if (components[0].Trim() == "RFF")
            {
                // With '+' and ':' as separators, "RFF+TN:ABC" gives qualifier "TN" and value
                // "ABC".
                var reference = EdiSplitter.SplitElementExact(components[1], CharacterSet, 2);
                m_Qualifier = reference[0].Trim();
                m_ReferenceValue = reference[1].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
