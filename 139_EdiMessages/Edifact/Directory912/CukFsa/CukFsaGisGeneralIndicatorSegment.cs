/*
 * Parses a general indicator group of one or two lines: a required GIS line, optionally followed
 * by one FTX line. The GIS line must hold exactly one composite after its tag. That composite is
 * read as a processing indicator with an optional pair made of a code list qualifier and a
 * responsible agency. The FTX line, if present, is parsed by a free-text segment object that
 * shares this instance's character set.
 */
using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaGisGeneralIndicatorSegment : AbstractSegmentBase
    {
        private string m_CodedProcessingIndicator;
        private string m_CodeListQualifier;
        private string m_CodedCodeListResponsibleAgency;
        private CukFsaFtxFreeTextSegment m_FreeText;

        public string CodedProcessingIndicator
        {
            get { return m_CodedProcessingIndicator; }
        }

        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
        }

        public string CodedCodeListResponsibleAgency
        {
            get { return m_CodedCodeListResponsibleAgency; }
        }

        public CukFsaFtxFreeTextSegment FreeText
        {
            get { return m_FreeText; }
        }

        internal CukFsaGisGeneralIndicatorSegment(IEdiCharacterSet charaterSet)
            : base(charaterSet)
        {
        }

        /// <summary>
        /// The checks run in this order: the segment is non-empty, it has at most two lines, the
        /// first tag is GIS, and the optional second line is FTX. Example: Count 3 fails on the
        /// line-count check before any tag is read.
        /// </summary>
        public void ParseSegment(ArraySegment<string> segments)
        {
            if (segments.Count == 0)
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            if (segments.Count > 2)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidNumberOfSegments, segments.Count, 2));

            if (!segments.Array[segments.Offset].Substring(0, 3).Equals("GIS"))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidFirstSegment, segments.Array[segments.Offset].Substring(0, 3), "GIS"));

            ProcessGisSegment(segments.Array[segments.Offset]);

            if (segments.Count == 2)
            {
                if (segments.Array[segments.Offset + 1].Substring(0, 3).Equals("FTX"))
                    ProcessFtxSegment(new ArraySegment<string>(segments.Array, segments.Offset + 1, 1));
                else
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InvalidSecondSegment, segments.Array[segments.Offset + 1].Substring(0, 3), "FTX"));
            }
        }

        private void ProcessFtxSegment(ArraySegment<string> segment)
        {
            // One ParseSegment call reaches at most one FTX, so this guard only triggers when
            // ParseSegment runs again on the same instance.
            if (m_FreeText != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "FTX"));

            CukFsaFtxFreeTextSegment freeText = new CukFsaFtxFreeTextSegment(CharacterSet);
            m_FreeText = freeText;

            freeText.ParseSegment(segment);
        }

        private void ProcessGisSegment(string segment)
        {  
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);

            // Exactly two elements are accepted, the tag and one composite, so a missing composite
            // or any extra element throws.
            if (elements.Length != 2)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C529", "GIS"));

            ParseGisMandatoryComponents(EdiSplitter.SplitElement(elements[1], CharacterSet));
        }

        private void ParseGisMandatoryComponents(string[] components)
        {
            // The composite must have one or three components, and the first must be non-empty.
            // Example: one component gives an indicator only. Three components with the second
            // filled and the third empty throw the 1131 & 3055 error, because the last two must be
            // both filled or both empty.
            if ((components.Length !=1 && components.Length != 3) || string.IsNullOrEmpty(components[0]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "7365", "GIS"));

            if (components.Length == 3 && string.IsNullOrEmpty(components[1]) != string.IsNullOrEmpty(components[2]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "1131 & 3055", "GIS"));

            m_CodedProcessingIndicator = components[0];

            // With three components and both trailing ones empty, only the indicator is stored and
            // the two code list fields stay null.
            if (components.Length > 1 && !string.IsNullOrEmpty(components[1]))
            {
                m_CodeListQualifier = components[1];
                m_CodedCodeListResponsibleAgency = components[2];
            }
        }
    }
}
