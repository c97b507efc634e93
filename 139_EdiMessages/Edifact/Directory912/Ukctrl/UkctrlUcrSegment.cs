/*
 * Reads a UCR group from a UK control response. The text is split into segments, and the first
 * must start with UCR; it gives the segment error number and an optional error code. The remaining
 * segments are grouped so that each UCD segment, together with the segments after it, becomes one
 * UkctrlUcdSegment. These objects are collected in a private list that is exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl
{
    [Serializable]
    public class UkctrlUcrSegment : AbstractSegmentBase
    {
        private string m_SegmentErrorNumber;
        private string m_SegmentErrorCode;
        private Collection<UkctrlUcdSegment> m_UcdDetails;

        public ReadOnlyCollection<UkctrlUcdSegment> UcdDetails
        {
            get { return new ReadOnlyCollection<UkctrlUcdSegment>(m_UcdDetails); }
        }
        public string SegmentErrorNumber
        {
            get { return m_SegmentErrorNumber; }
        }

        public string SegmentErrorCode
        {
            get { return m_SegmentErrorCode; }
        }
       
        internal UkctrlUcrSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_UcdDetails = new Collection<UkctrlUcdSegment>();
        }
        public override void ParseSegment(string segment)
        {
            string[] groupTwoSegments = EdiSplitter.SplitMessage(segment, CharacterSet);
            // The tag check looks only at the first three characters of the first segment.
            if (groupTwoSegments.Length < 1 || groupTwoSegments[0].Substring(0, 3) != UkctrlConstants.SegmentUcr)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, UkctrlConstants.SegmentUcr));
            }
            ParseUcrSegment(groupTwoSegments[0]);
            ParseOptionalSegments(groupTwoSegments);
        }

        private void ParseOptionalSegments(string[] groupTwoSegments)
        {
            List<StringBuilder> segments = GroupOptionalSegments(groupTwoSegments);
            foreach (StringBuilder segment in segments)
            {
                UkctrlUcdSegment ucdSegment = new UkctrlUcdSegment(CharacterSet);
                // Added before parsing, so a failed parse still leaves the object in UcdDetails.
                m_UcdDetails.Add(ucdSegment);
                ucdSegment.ParseSegment(segment.ToString());
            }
        }

        private List<StringBuilder> GroupOptionalSegments(string[] groupTwoSegments)
        {
            List<StringBuilder> segments = new List<StringBuilder>();
            StringBuilder currentSegment = new StringBuilder();
            // Starts at 1 to skip the UCR segment. Each UCD opens a new group, later non-UCD
            // segments join the current group, and each is followed by IS4. For UCR, UCD, FTX, UCD
            // this gives two groups, the first holding UCD and FTX. Segments before the first UCD
            // go into a builder that is never added to the list, so they are not parsed.
            for (int counter = 1; counter < groupTwoSegments.Length; counter++)
            {
                if(groupTwoSegments[counter].Substring(0,3) == UkctrlConstants.SegmentUcd)
                {
                    currentSegment = new StringBuilder();
                    segments.Add(currentSegment);
                }
                currentSegment.Append(groupTwoSegments[counter]);
                currentSegment.Append(CharacterSet.IS4);
            }
            return segments;
        }

        private void ParseUcrSegment(string segment)
        {
            if(string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,Resources.ErrorParsingX,UkctrlConstants.Component0096));
            }
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);
            // The error number in element 1 is required; the error code in element 2 is kept only
            // when present and non-empty.
            if(elements.Length < 2 || string.IsNullOrEmpty(elements[1]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,Resources.ErrorParsingX,UkctrlConstants.Component0096));
            }
            m_SegmentErrorNumber = elements[1];
            if(elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                m_SegmentErrorCode = elements[2];
            }
        }
    }
}
