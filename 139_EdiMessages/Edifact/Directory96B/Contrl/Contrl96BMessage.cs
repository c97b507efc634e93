/*
 * Parses the content of a CONTRL response message into one UCI interchange response and a list of
 * UCM message responses. ParseMessageContent splits the content into segments and hands the first
 * to ParseUciSegment. GroupOptionalSegments then bundles each UCM with the UCS and UCD segments
 * that follow it into one terminated string, which a Contrl96BUcmSegment parses. Afterwards, if
 * the header's original message identifier is empty, it is filled from the interchange control
 * reference of the UCI.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl
{
    [Serializable]
    public class Contrl96BMessage : EdiMessageBase
    {
        private Contrl96BUciSegment m_InterchangeResponse;
        private Collection<Contrl96BUcmSegment> m_MessageResponseDetails;

        public Contrl96BUciSegment InterchangeResponse
        {
            get { return m_InterchangeResponse; }
        }

        public ReadOnlyCollection<Contrl96BUcmSegment> MessageResponseDetails
        {
            // Each read wraps the live list, so callers see later additions but cannot add entries
            // themselves.
            get { return new ReadOnlyCollection<Contrl96BUcmSegment>(m_MessageResponseDetails); }
        }

        public Contrl96BMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_MessageResponseDetails = new Collection<Contrl96BUcmSegment>();
        }

        protected override void ParseMessageContent(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] segments = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            // The first segment is always treated as the UCI; every later segment must be UCM, UCS
            // or UCD.
            ParseUciSegment(segments[0]);
            ParseOptionalSegments(segments);
            // This runs after UCI parsing because the fallback value comes from the parsed
            // interchange response.
            if (string.IsNullOrEmpty(Unb.OriginalMessageIdentifier))
                Unb.OriginalMessageIdentifier = m_InterchangeResponse.InterchangeControlReference;
        }

        private void ParseOptionalSegments(string[] segments)
        {
            foreach (StringBuilder segment in GroupOptionalSegments(segments))
            {
                var ucmSegment = new Contrl96BUcmSegment(CharacterSet);
                // The segment is added before it is parsed, so an exception during parsing leaves
                // it in the list.
                m_MessageResponseDetails.Add(ucmSegment);
                ucmSegment.ParseSegment(segment.ToString());
            }
        }

        private IEnumerable<StringBuilder> GroupOptionalSegments(string[] segments)
        {
            var segmentGroups = new List<StringBuilder>();
            StringBuilder tempSegmentGroup = null;
            for (int i = 1; i < segments.Length; i++)
            {
                string segmentType = segments[i].Substring(0, 3);
                CheckSegmentType(segmentType);
                // A UCM opens a new group, and UCS and UCD segments are appended to the group of
                // the latest UCM.
                if (segmentType == "UCM")
                {
                    tempSegmentGroup = new StringBuilder();
                    segmentGroups.Add(tempSegmentGroup);
                }

                tempSegmentGroup.Append(segments[i]);
                // The terminator is re-added because splitting removed it, and the UCM parser
                // splits the group into segments again.
                tempSegmentGroup.Append(CharacterSet.IS4);
            }
            return segmentGroups;
        }

        private static void CheckSegmentType(string segmentType)
        {
            if (segmentType != "UCM" && segmentType != "UCS" && segmentType != "UCD")
                throw new EdiMessageException(Properties.Resources.UnexpectedSegmentDataFoundInMessage);
        }

        private void ParseUciSegment(string segment)
        {
            // Throws if this instance already holds a UCI from an earlier parse.
            if (m_InterchangeResponse != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.
                                                                MaximumNumberOfSegmentsExceededForX, "UCI"));
            m_InterchangeResponse = new Contrl96BUciSegment(CharacterSet);
            m_InterchangeResponse.ParseSegment(segment);
        }
    }
}
