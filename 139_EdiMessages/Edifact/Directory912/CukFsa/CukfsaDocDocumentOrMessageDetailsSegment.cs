/*
 * Holds one DOC group: the DOC segment's own fields plus the GIS, TDT, NAD, GDS and CST segments
 * that follow it. ParseSegment walks the given range once and dispatches each entry by its first
 * three characters. Each handler creates a child segment object, works out how many of the
 * following entries belong to it and passes that sub-range to the child's parser. GIS, TDT and NAD
 * children accumulate in lists, while at most one GDS group and one CST group are allowed. Other
 * tags, and look-ahead entries the loop did not skip, fall through and are ignored.
 */
using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Collections.ObjectModel;
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents data extracted from a UN/EDIFACT CUKFSA DOC Document or message reference segment.
    /// </summary>
    [Serializable]
    public class CukFsaDocDocumentOrMessageDetailSegment : AbstractSegmentBase
    {
        /// <summary>
        /// The scalar fields stay null until the loop reaches a DOC entry and stay null when their
        /// element is absent.
        /// </summary>
        private string m_CodedDocumentName;
        private string m_CodeListQualifier;
        private string m_DocumentNumber;
        private string m_DateTimePeriod;
        private string m_DateTimePeriodFormatQualifier;
        private string m_DateTimePeriodQualifier;
        private string m_DocumentMessageSource;
        /// <summary>
        /// The four lists are created in the constructor and are only ever added to; the GDS and
        /// CST children stay null unless their tag appears.
        /// </summary>
        private Collection<CukFsaGisGeneralIndicatorSegment> m_GeneralIndicators;
        private Collection<CukFsaTdtTransportDetailSegment> m_TransportDetails;
        private Collection<CukFsaNadNameAndAddressSegment> m_NameAndAddressDetails;
        private Collection<CukFsaGisCommunityHandlingCodeSegment> m_CommunityHandlingCodes;
        private CukFsaGdsGoodsDescriptionSegment m_GoodsDetail;
        private CukFsaCstCustomsStatusOfGoodsSegment m_StatusOfGoodsDetail;

        /// <summary>
        /// Gets the statuss of goods details for the document
        /// </summary>
        public CukFsaCstCustomsStatusOfGoodsSegment StatusOfGoodsDetail
        {
            get { return m_StatusOfGoodsDetail; }
        }

        /// <summary>
        /// Gets the goods details for the document
        /// </summary>
        public CukFsaGdsGoodsDescriptionSegment GoodsDetail
        {
            get { return m_GoodsDetail; }
        }

        /// <summary>
        /// Gets the general indicators for the document
        /// </summary>
        public ReadOnlyCollection<CukFsaGisGeneralIndicatorSegment> GeneralIndicators
        {
            // Like the other list properties, this returns a new read-only view over the live list
            // on each call.
            get { return new ReadOnlyCollection<CukFsaGisGeneralIndicatorSegment>(m_GeneralIndicators); }
        }

        /// <summary>
        /// Gets the transport details for the document
        /// </summary>
        public ReadOnlyCollection<CukFsaTdtTransportDetailSegment> TransportDetail
        {
            get { return new ReadOnlyCollection<CukFsaTdtTransportDetailSegment>(m_TransportDetails); }
        }

        /// <summary>
        /// Gets the name and address details for the document
        /// </summary>
        public ReadOnlyCollection<CukFsaNadNameAndAddressSegment> NameAndAddressDetails
        {
            get { return new ReadOnlyCollection<CukFsaNadNameAndAddressSegment>(m_NameAndAddressDetails); }
        }

        /// <summary>
        /// Gets the community handling codes
        /// </summary>
        public ReadOnlyCollection<CukFsaGisCommunityHandlingCodeSegment> CommunityHandlingCodes
        {
            get { return new ReadOnlyCollection<CukFsaGisCommunityHandlingCodeSegment>(m_CommunityHandlingCodes); }
        }

        /// <summary>
        /// Gets field 1001 document/message name, component 1.
        /// </summary>
        public string CodedDocumentName
        {
            get { return m_CodedDocumentName; }
        }

        /// <summary>
        /// Gets field 1131 Code list qualifier, component 2.
        /// </summary>
        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
        }

        /// <summary>
        /// Gets field 1004 Document/message number.
        /// </summary>
        public string DocumentNumber
        {
            get { return m_DocumentNumber; }
        }

        /// <summary>
        /// Gets field 2380 Date or time or period at text, component 2.
        /// </summary>
        public string DateTimePeriod
        {
            get { return m_DateTimePeriod; }
        }

        /// <summary>
        /// Gets field 2379 Date or time or period format qualifier, component 3.
        /// </summary>
        public string DateTimePeriodFormatQualifier
        {
            get { return m_DateTimePeriodFormatQualifier; }
        }

        /// <summary>
        /// Gets field 2005 Date or time or period qualifier, component 1.
        /// </summary>
        public string DateTimePeriodQualifier
        {
            get { return m_DateTimePeriodQualifier; }
        }

        /// <summary>
        /// Gets field 9303 Document/message source, component 1.
        /// </summary>
        public string DocumentMessageSource
        {
            get { return m_DocumentMessageSource; }
        }
        
        /// <summary>
        /// Passes the character set to the base class and creates the four empty lists so the list
        /// properties never wrap null.
        /// </summary>
        internal CukFsaDocDocumentOrMessageDetailSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_GeneralIndicators = new Collection<CukFsaGisGeneralIndicatorSegment>();
            m_TransportDetails = new Collection<CukFsaTdtTransportDetailSegment>();
            m_NameAndAddressDetails = new Collection<CukFsaNadNameAndAddressSegment>();
            m_CommunityHandlingCodes = new Collection<CukFsaGisCommunityHandlingCodeSegment>();
        }

        /// <summary>
        /// Parses a group of segments
        /// </summary>
        /// <param name="segments">The segments to parse</param>
        public void ParseSegment(ArraySegment<string> segments)
        {
            // An empty range is rejected; otherwise every entry is classified by comparing its
            // first three characters with the known tags.
            if (segments.Count == 0)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            for (int i = segments.Offset; i < (segments.Offset + segments.Count); i++)
            {
                switch (segments.Array[i].Substring(0,3))
                {
                    case "DOC" :
                        // A DOC entry fills the scalar fields, so a second DOC in the same range
                        // overwrites the values the first one set.
                        ProcessDocSegment(segments.Array[i]);
                        break;
                    case "GIS" :
                        // The GIS and TDT handlers look ahead without moving i, so the FTX, LOC
                        // and RFF entries they take in are visited again by the loop and land in
                        // the default case.
                        ProcessGisSegment(segments, i);
                        break;
                    case "TDT" :
                        ProcessTdtSegment(segments, i);
                        break;
                    case "NAD":
                        ProcessNadSegment(segments, i);
                        break;
                    case "GDS" :
                        // GDS and CST return their group size, and adding that minus one lets the
                        // loop's i++ land on the first entry after the group; a GDS at i = 4
                        // followed by QTY, MEA and then NAD gives 3, so i becomes 6 and then 7,
                        // the NAD.
                        i += ProcessGdsSegment(segments, i) - 1;
                        break;
                    case "CST" :
                        i += ProcessCstSegment(segments, i) - 1;
                        break;
                    default :
                        break;
                }
            }

        }

        private int ProcessCstSegment(ArraySegment<string> segments, int startPosition)
        {
            // A second CST group in the same DOC group throws, because the field is already set.
            if(m_StatusOfGoodsDetail != null)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, 
                                                            Resources.MaximumNumberOfSegmentsExceededForX,
                                                            "GDS"));                
            }
            // The sub-range handed to the CST parser starts at the CST entry and covers the run
            // counted below.
            int numberOfSegments = FindEndOfCstRelatedSegments(segments, startPosition);

            CukFsaCstCustomsStatusOfGoodsSegment cstDetail = new CukFsaCstCustomsStatusOfGoodsSegment(CharacterSet);
            m_StatusOfGoodsDetail = cstDetail;
            cstDetail.ParseSegment(new ArraySegment<string>(segments.Array, startPosition, numberOfSegments));
            return numberOfSegments;
        }

        /// <summary>
        /// Counts the CST entry plus the unbroken run of CST, FTX, DTM, RFF or QTY entries after
        /// it; the first other tag or the end of the range stops the count, so back-to-back CST
        /// entries form one group.
        /// </summary>
        private static int FindEndOfCstRelatedSegments(ArraySegment<string> segments, int startPosition)
        {
            int numberOfSegments = 1;

            for (int i = (startPosition + 1); i < (segments.Offset + segments.Count); i++)
            {
                string tag = segments.Array[i].Substring(0, 3);
                if ((tag == "CST") ||
                    (tag == "FTX") ||
                    (tag == "DTM") ||
                    (tag == "RFF") ||
                    (tag == "QTY"))
                {
                    numberOfSegments += 1;
                }
                else
                {
                    break;
                }
            }
            return numberOfSegments;
        }

        private int ProcessGdsSegment(ArraySegment<string> segments, int startPosition)
        {
            // A second GDS group throws. Back-to-back GDS entries are counted into one group, so
            // this fires only for a GDS that comes after some other tag.
            if (m_GoodsDetail != null)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, 
                                                            Resources.MaximumNumberOfSegmentsExceededForX, 
                                                            "GDS"));
            }

            int numberOfSegments = FindEndOfGdsRelatedSegments(segments, startPosition);

            CukFsaGdsGoodsDescriptionSegment gdsDetail = new CukFsaGdsGoodsDescriptionSegment(CharacterSet);
            m_GoodsDetail = gdsDetail;
            gdsDetail.ParseSegment(new ArraySegment<string>(segments.Array, startPosition, numberOfSegments));
            return numberOfSegments;
        }

        /// <summary>
        /// Counts the GDS entry plus the following run of GDS, QTY, MEA, DTM, FTX, RFF or MOA
        /// entries; for example GDS, QTY, FTX, TDT gives 3 and leaves the TDT to the main loop.
        /// </summary>
        private static int FindEndOfGdsRelatedSegments(ArraySegment<string> segments, int startPosition)
        {
            int numberOfSegments = 1;

            for (int i = (startPosition + 1); i < (segments.Offset + segments.Count); i++)
            {
                string tag = segments.Array[i].Substring(0, 3);
                if ((tag == "GDS") ||
                    (tag == "QTY") ||
                    (tag == "MEA") ||
                    (tag == "DTM") ||
                    (tag == "FTX") ||
                    (tag == "RFF") ||
                    (tag == "MOA"))
                {
                    numberOfSegments += 1;
                }
                else
                {
                    break;
                }
            }
            return numberOfSegments;
        }
        private void ProcessNadSegment(ArraySegment<string> segments, int startPosition)
        {
            // Each NAD is parsed on its own, with no following entries, and is added before
            // parsing, so a failure leaves the entry in the list.
            CukFsaNadNameAndAddressSegment nadSegment = new CukFsaNadNameAndAddressSegment(CharacterSet);
            m_NameAndAddressDetails.Add(nadSegment);
            nadSegment.ParseSegment(new ArraySegment<string>(segments.Array, startPosition, 1));
           
        }

        private void ProcessTdtSegment(ArraySegment<string> segments, int startPosition)
        {
            // Many TDT groups are allowed, each taking the LOC and RFF entries right after it;
            // TDT, LOC, RFF, TDT gives a first group of 3, and the second TDT starts a new group
            // when the loop reaches it.
            int numberOfSegments = FindEndOfTdtRelatedSegments(segments, startPosition);

            CukFsaTdtTransportDetailSegment tdtDetail = new CukFsaTdtTransportDetailSegment(CharacterSet);
            m_TransportDetails.Add(tdtDetail);
            tdtDetail.ParseSegment(new ArraySegment<string>(segments.Array, startPosition, numberOfSegments));
        }

        private static int FindEndOfTdtRelatedSegments(ArraySegment<string> segments, int startPosition)
        {
            int numberOfSegments = 1;

            for (int i = (startPosition + 1); i < (segments.Offset + segments.Count);i++)
            {
                string tag = segments.Array[i].Substring(0, 3);
                if ((tag == "LOC") || (tag == "RFF"))
                {
                    numberOfSegments += 1;
                }
                else
                {
                    break;
                }
            }
            return numberOfSegments;
        }
        private void ProcessGisSegment(ArraySegment<string> segments, int startPosition)
        {
            int numberOfSegments = 1;
            // The length check keeps the look-ahead inside the range; at most one FTX directly
            // after the GIS joins it.
            if ((startPosition + 1) < (segments.Offset + segments.Count) &&
                segments.Array[(startPosition + 1)].Substring(0, 3).Equals("FTX"))
            {
                numberOfSegments++;
            }

            ArraySegment<string> gisSegments = new ArraySegment<string>(segments.Array, startPosition, numberOfSegments);
            
            // The GIS string is searched anywhere for the character set's IS1 character followed
            // by "131". A match sends only the GIS string, without any FTX, to the
            // community-handling parser. Any other GIS goes with its optional FTX to the general
            // indicator parser.
            if (gisSegments.Array[gisSegments.Offset].ToString().Contains(CharacterSet.IS1.ToString() + "131"))
            {
                ProcessCommunityHandlingCodeGisSegment(gisSegments);
            }
            else
            {
                ProcessGeneralGisSegment(gisSegments);
            }
        }

        private void ProcessGeneralGisSegment(ArraySegment<string> gisSegments)
        {
            CukFsaGisGeneralIndicatorSegment gisSegment = new CukFsaGisGeneralIndicatorSegment(CharacterSet);
            m_GeneralIndicators.Add(gisSegment);
            // Added before parsing, so a failed parse still leaves the indicator in the list.
            gisSegment.ParseSegment(gisSegments);  
        }

        private void ProcessCommunityHandlingCodeGisSegment(ArraySegment<string> gisSegments)
        {
            CukFsaGisCommunityHandlingCodeSegment gisSegment = new CukFsaGisCommunityHandlingCodeSegment(CharacterSet);
            // Parsed before it is added, so unlike the general indicators a failed parse leaves no
            // entry behind.
            gisSegment.ParseSegment(gisSegments.Array[gisSegments.Offset]);
            m_CommunityHandlingCodes.Add(gisSegment); 
        }

        private void ProcessDocSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C002", "DOC"));   
            }

            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);

            // Mandatory elements are read first, then the optional date composite and message
            // source, and each step throws or returns without touching the fields of the later
            // steps.
            ParseMandatoryElements(elements);
            ParseDateTimePeriod(elements);
            ParseMessageSource(elements);
        }

        private void ParseMessageSource(string[] elements)
        {
            // Element 7 is read only when the split gives exactly eight entries; any other count
            // leaves DocumentMessageSource as it was.
            if (elements.Length == 8)
            {
                if (!string.IsNullOrEmpty(elements[7]))
                {
                    m_DocumentMessageSource = elements[7];
                }
            }
        }

        private void ParseDateTimePeriod(string[] elements)
        {
            // When element 3 is present, the three components from the exact split, qualifier,
            // value and format, must all be non-empty; a missing or empty element 3 leaves the
            // three fields as they were.
            if (elements.Length > 3)
            {
                if (!string.IsNullOrEmpty(elements[3]))
                {
                    string[] dtmElements = EdiSplitter.SplitElementExact(elements[3], CharacterSet, 3);

                    if (string.IsNullOrEmpty(dtmElements[0]) || string.IsNullOrEmpty(dtmElements[1]) || string.IsNullOrEmpty(dtmElements[2]))
                    {
                        throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "DOC"));
                    }
                    m_DateTimePeriodQualifier = dtmElements[0];
                    m_DateTimePeriod = dtmElements[1];
                    m_DateTimePeriodFormatQualifier = dtmElements[2];
                }
            }
        }

        /// <summary>
        /// Expects the split to give at least three entries, since elements[1] and elements[2] are
        /// indexed without a length check. An empty element 1 is skipped and leaves the name fields
        /// as they were, while element 2 is copied as it stands, empty or not.
        /// </summary>
        private void ParseMandatoryElements(string[] elements)
        {
            //Mandatory Elements
            if (!string.IsNullOrEmpty(elements[1]))
            {
                string[] docNameElements = EdiSplitter.SplitElement(elements[1], CharacterSet);
                // The first component must be non-empty. The second component is optional and is
                // copied without an emptiness check, so it can hold an empty string.
                if (string.IsNullOrEmpty(docNameElements[0]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C002", "DOC"));          
                }
                m_CodedDocumentName = docNameElements[0];
                if (docNameElements.Length > 1)
                {
                    m_CodeListQualifier = docNameElements[1];   
                }
            }
            m_DocumentNumber = elements[2];
        }
    }
}
