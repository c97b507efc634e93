/*
 * Reads an FTX segment of a UK control response and pulls out an error code of the form E followed
 * by three digits from its free text. Also holds the segment tags and data element names that the
 * UCR and UCD readers use when reporting parse errors.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.EdiMessages.Properties;


namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl
{
    [Serializable]
    public class UkctrlFtxSegment : AbstractSegmentBase
    {
        private string m_FreeText;
        private string m_SubjectQualifier;

        public string FreeText
        {
            get { return m_FreeText; }
        }

        public string SubjectQualifier
        {
            get { return m_SubjectQualifier; }
        }
        public string ErrorCode { get; private set; }

        internal UkctrlFtxSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {

        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.ErrorParsingX, "FTX"));
            }
            // Only elements 1 and 4 are kept, as the subject qualifier and the free text; elements
            // 2 and 3 are ignored.
            string[] elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);
            m_SubjectQualifier = elements[1];
            m_FreeText = elements[4];
            // Only the first match is used. Text without a match leaves ErrorCode null.
            Match result = Regex.Match(m_FreeText, "E[0-9][0-9][0-9]");
            if(result.Success)
            {
                SetErrorCodeFromFtxSegment(result);
            }                
        }

        private void SetErrorCodeFromFtxSegment(Match result)
        {
            // The code runs from the match to the first space after it, or to the end of the text.
            // "Rejected E123 bad date" gives E123, while "E1234x" with no space gives E1234x.
            string errorCodePhrase = m_FreeText.Substring(result.Index);
            int spaceIndex = errorCodePhrase.IndexOf(' ');
            ErrorCode = spaceIndex < 0 ? errorCodePhrase : errorCodePhrase.Substring(0, spaceIndex);
        }
    }

    internal class UkctrlConstants
    {
        public const string SegmentUcm = "UCM";
        public const string SegmentUcx = "UCX";
        public const string SegmentUcr = "UCR";
        public const string SegmentUcd = "UCD";
        public const string SegmentFtx = "FTX";

        /// <summary>
        /// Segment error indication
        /// </summary>
        public const string Component0096 = "0096";
        /// <summary>
        /// Error location composite
        /// </summary>
        public const string ComponentS009 = "S009";
        /// <summary>
        /// Error location in order to indicate what element
        /// within a composite has the error and additionally
        /// al results for a component within that composite
        /// </summary>
        public const string ComponentS011 = "S011";
    }
}
