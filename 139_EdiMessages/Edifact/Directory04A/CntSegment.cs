/*
 * Parses an inbound CNT segment and keeps the count it carries as the integer Total; this class
 * only reads the segment and never builds one.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class CntSegment : AbstractSegmentBase
    {
        private int m_Total;

        public int Total
        {
            get { return m_Total; }
        }

        internal CntSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] values = EdiSplitter.SplitSegment(segment, CharacterSet);
            // Exactly two data elements are accepted, the tag and one composite; any other count,
            // or a different tag, throws the same missing-or-invalid error.
            if (values[0].Trim() == "CNT" && values.Length == 2)
            {
                // The composite is split with an exact count of two and its second component is
                // the number, so a composite of a qualifier and 5 gives Total 5; a blank or
                // non-numeric value makes Convert.ToInt32 throw a FormatException.
                string[] components = EdiSplitter.SplitElementExact(values[1], CharacterSet, 2);
                m_Total = Convert.ToInt32(components[1].Trim(), CultureInfo.InvariantCulture);    
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
