/*
 * Parses one RFF segment into three trimmed values (qualifier, number and prefix), taken in that
 * order from its single composite element. The fields stay null until ParseSegment succeeds, and
 * they are read-only outside the class.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    /// <summary>
    /// This is the Deferment Segment in the RPA
    /// </summary>
    /// <remarks>
    /// Only partial implmentation - only those parts needed for the CUSRES
    /// </remarks>
    [Serializable]
    public class CusresReportRffDefermentSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_Prefix;
        private string m_Number;
        
        public string Qualifier
        {
            get { return m_Qualifier; }
        }

        public string Prefix
        {
            get { return m_Prefix; }
        }

        public string Number
        {
            get { return m_Number; }
        }

        internal CusresReportRffDefermentSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        { }

        /// <summary>
        /// This parses and validates the segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        public override void ParseSegment(string segment)
        {
            // Null or empty input throws the same exception as a segment with the wrong tag.
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var components = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);

            // Only the tag is checked here, and any qualifier value is stored as given.
            if (components[0].Trim() == "RFF")
            {
                var reference = EdiSplitter.SplitElementExact(components[1], CharacterSet, 3);
                m_Qualifier = reference[0].Trim();
                // In the element the number comes before the prefix, so the second part becomes
                // Number and the third becomes Prefix.
                m_Number = reference[1].Trim();
                m_Prefix = reference[2].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
