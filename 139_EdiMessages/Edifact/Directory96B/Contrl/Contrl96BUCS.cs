/*
 * Parses a UCS segment and the UCD segments that follow it from one string into values that can
 * only be read. ParseSegment splits the input into segments, reads the first as the UCS header and
 * treats every later segment as a UCD child. The header gives a position and, if present, an error
 * code. The children collect in m_ErrorIndicationDetails in input order.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl
{
    [Serializable]
	public class Contrl96BUcsSegment : AbstractSegmentBase
	{
        private string m_SegmentPosition;
        private string m_SyntaxErrorCode;
        private Collection<Contrl96BUcdSegment> m_ErrorIndicationDetails;


        public string SegmentPosition
        {
            get { return m_SegmentPosition; }
        }

        public string SyntaxErrorCode
        {
            get { return m_SyntaxErrorCode; }
        }

        public ReadOnlyCollection<Contrl96BUcdSegment> ErrorIndicationDetails
        {
            // Each call wraps the live collection in a new read-only view, so UCD segments parsed
            // later also appear in views taken earlier.
            get { return new ReadOnlyCollection<Contrl96BUcdSegment>(m_ErrorIndicationDetails); }
        }

        internal Contrl96BUcsSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_ErrorIndicationDetails = new Collection<Contrl96BUcdSegment>();
        }

        #region IEdiSegment Members
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment)) throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);

            string[] segments = EdiSplitter.SplitMessage(segment, CharacterSet);
            ParseUcsSegment(segments[0]);
            ParseUcdSegments(segments);
        }
        #endregion

        private void ParseUcdSegments(string[] segments)
        {
            if (segments.Length == 1) return;

            for (int i = 1; i < segments.Length; i++)
            {
                // Any segment after the first that is not tagged UCD stops parsing, and the UCDs
                // added before it stay in the collection.
                if (segments[i].Substring(0, 3) != "UCD") throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.UnableToAddXToCollectionY, segments[i], "UCD"));
                AddUcdSegmentToCollection(segments[i]);
            }
        }

        private void AddUcdSegmentToCollection(string segment)
        {
            Contrl96BUcdSegment ucd = new Contrl96BUcdSegment(CharacterSet);
            // The child is added before it is parsed, so if its parse throws it still stays in the
            // collection.
            m_ErrorIndicationDetails.Add(ucd);
            ucd.ParseSegment(segment);
        }

        private void ParseUcsSegment(string ucsSegment)
        {
            if (string.IsNullOrEmpty(ucsSegment) || ucsSegment.Substring(0, 3) != "UCS") throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] split = EdiSplitter.SplitSegment(ucsSegment, CharacterSet);
            // For example, elements UCS, 3 and 12 give a count of 3 and set both fields. UCS with
            // only 3 gives a count of 2 and leaves SyntaxErrorCode unset.
            if (split.Length < 2 || split.Length > 3) throw new EdiMessageException(Properties.Resources.UnexpectedSegmentDataFoundInMessage);
            m_SegmentPosition = split[1];

            if (split.Length == 3) m_SyntaxErrorCode = split[2];
        }
    }
}
