/*
 * Parses a transport detail group: a TDT line with any number of LOC lines and at most one RFF
 * line, in any order. ParseSegment dispatches each line by its first three characters. The TDT
 * line is split into elements that are read by position, while LOC and RFF lines are parsed by
 * child objects that share this instance's character set. LOC objects are collected in input
 * order, and a second RFF throws. The two boolean properties compare the stored transport stage
 * qualifier with fixed codes.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaTdtTransportDetailSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Required whenever a TDT line is parsed. It stays null if the group contains no TDT line,
        /// and ParseSegment does not check for that.
        /// </summary>
        private string m_TransportStageQualifier;
        private string m_ConveyanceReferenceNumber;
        private string m_CodedModeOfTransport;
        private string m_CarrierIdentification;
        private string m_CodeListQualifier;
        private string m_CodedCodeListResponsibleAgency;
        private string m_DateTimePeriod;
        private string m_DateTimePeriodFormatQualifier;
        private string m_DateTimePeriodQualifier;
        private Collection<CukFsaLocLocationIdentificationSegment> m_LocationDetail;
        private CukFsaRffReferenceSegment m_ReferenceDetail;

        /// <summary>
        /// True only for stage qualifier 20. It is false when no TDT line was parsed, since null
        /// never equals 20.
        /// </summary>
        public bool IsInboundTransport
        {
            get { return m_TransportStageQualifier == "20"; }
        }

        /// <summary>
        /// True only for stage qualifier 12, so at most one of the two flags is true at a time.
        /// </summary>
        public bool IsOnwardTransport
        {
            get { return m_TransportStageQualifier == "12"; }
        }

        public string TransportStageQualifier
        {
            get { return m_TransportStageQualifier; }
        }

        public string ConveyanceReferenceNumber
        {
            get { return m_ConveyanceReferenceNumber; }
        }

        public string CodedModeOfTransport
        {
            get { return m_CodedModeOfTransport; }
        }

        public string CarrierIdentification
        {
            get { return m_CarrierIdentification; }
        }

        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
        }

        public string CodedCodeListResponsibleAgency
        {
            get { return m_CodedCodeListResponsibleAgency; }
        }

        public string DateTimePeriod
        {
            get { return m_DateTimePeriod; }
        }

        public string DateTimePeriodFormatQualifier
        {
            get { return m_DateTimePeriodFormatQualifier; }
        }

        public string DateTimePeriodQualifier
        {
            get { return m_DateTimePeriodQualifier; }
        }

        /// <summary>
        /// Each get wraps the live collection in a new read-only view, so callers see LOC objects
        /// added later but cannot change the list.
        /// </summary>
        public ReadOnlyCollection<CukFsaLocLocationIdentificationSegment> LocationDetail
        {
            get { return new ReadOnlyCollection<CukFsaLocLocationIdentificationSegment>(m_LocationDetail); }
        }

        public CukFsaRffReferenceSegment ReferenceDetail
        {
            get { return m_ReferenceDetail; }
        }

        internal CukFsaTdtTransportDetailSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_LocationDetail = new Collection<CukFsaLocLocationIdentificationSegment>();
        }

        public void ParseSegment(ArraySegment<string> segments)
        {
            if (segments.Count == 0) 
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            // Each line is passed on as a one-item segment over the same array, so child parsers
            // read from Offset. The first line that fails stops the loop, and earlier results are
            // kept. A TDT line that appears twice is parsed twice: the later one overwrites the
            // fields it sets and leaves any field it omits as the first line set it.
            for (int i = segments.Offset; i < segments.Offset + segments.Count; i++)
            {
                switch (segments.Array[i].Substring(0, 3))
                {
                    case "TDT" :
                        ProcessTdtSegment(segments.Array[i]);
                        break;
                    case "LOC" : 
                        ProcessLocSegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    case "RFF":
                        ProcessRffSegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    default :
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
        }

        private void ProcessRffSegment(ArraySegment<string> segment)
        {
            // A second RFF line in the group throws here. The single reference object is created
            // and stored before it parses.
            if (m_ReferenceDetail != null) 
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "FTX"));

            CukFsaRffReferenceSegment rffReferenceSegment = new CukFsaRffReferenceSegment(CharacterSet);
            m_ReferenceDetail = rffReferenceSegment;

            rffReferenceSegment.ParseSegment(segment);
        }

        private void ProcessLocSegment(ArraySegment<string> segment)
        {
            // LOC lines are unbounded, and each one becomes its own location object appended in
            // input order.
            CukFsaLocLocationIdentificationSegment locSegment = new CukFsaLocLocationIdentificationSegment(CharacterSet);
            m_LocationDetail.Add(locSegment);
            locSegment.ParseSegment(segment);
        }

        private void ProcessTdtSegment(string segment)
        {
            // Elements are read by fixed position: 1 is the stage qualifier (required), 2 the
            // conveyance reference, 3 the mode of transport, 6 the carrier composite and 8 the
            // date or time composite. Positions 4, 5 and 7 are not read. The mandatory check runs
            // first, so an empty element 1 throws before any optional field is stored.
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);

            PopulateMandatorySegments(elements);
            PopulateOptionalConveyance(elements);
            PopulateOptionalTransportMode(elements);
            PopulateCarrierDetail(elements);
            ParseDateTimePeriod(elements);
        }

        private void ParseDateTimePeriod(string[] elements)
        {
            if (elements.Length > 8 && !string.IsNullOrEmpty(elements[8]))
            {
                // When element 8 is present it must hold three non-empty components, stored as
                // qualifier, period and format qualifier.
                string[] components = EdiSplitter.SplitElementExact(elements[8], CharacterSet, 3);
                if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]) || string.IsNullOrEmpty(components[2]))
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "TDT"));

                m_DateTimePeriodQualifier = components[0];
                m_DateTimePeriod = components[1];
                m_DateTimePeriodFormatQualifier = components[2];
            }
        }

        private void PopulateCarrierDetail(string[] elements)
        {
            var elementIndex = 6;

            // Element 6 is optional. If it is present, all three components (carrier id, code list
            // qualifier and responsible agency) must be non-empty or the C040 error is thrown.
            if (elements.Length > elementIndex && !string.IsNullOrEmpty(elements[elementIndex]))
            {
                string[] components = EdiSplitter.SplitElementExact(elements[elementIndex], CharacterSet, 3);
                if (string.IsNullOrEmpty(components[0]) || string.IsNullOrEmpty(components[1]) || string.IsNullOrEmpty(components[2]))
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C040", "TDT"));
                
                m_CarrierIdentification = components[0];
                m_CodeListQualifier = components[1];
                m_CodedCodeListResponsibleAgency = components[2];
            }
        }

        private void PopulateOptionalTransportMode(string[] elements)
        {
            var elementIndex = 3;

            // A missing or empty element leaves the field null instead of setting it to an empty
            // string, and the conveyance reference below follows the same rule.
            if (elements.Length > elementIndex && !string.IsNullOrEmpty(elements[elementIndex]))
                m_CodedModeOfTransport = elements[elementIndex];
        }

        private void PopulateOptionalConveyance(string[] elements)
        {
            var elementIndex = 2;

            if (elements.Length > elementIndex && !string.IsNullOrEmpty(elements[elementIndex]))
                m_ConveyanceReferenceNumber = elements[elementIndex];
        }

        private void PopulateMandatorySegments(string[] elements)
        {
            if (string.IsNullOrEmpty(elements[1]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "8051", "TDT"));
            
            m_TransportStageQualifier = elements[1];
        }
    }
}
