/*
 * Reads one message-level group of a CONTRL reply: a UCM or UCX segment with the UCR, UCS and UCD
 * error segments that follow it, as cut out by ContrlMessage when it splits its content on each
 * UCM tag. ParseSegment first cuts the text at the first UCR and hands each UCR part, together
 * with the UCD segments that follow it, to its own ContrlUcrSegment. It then splits the text
 * before the first UCR into single segments and routes each by its three-letter tag to a private
 * parser that fills this instance's fields or collections. UCM header fields are overwritten by
 * each UCM seen, while a UCX may appear only once per instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL UCM Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlUcmSegment : AbstractSegmentBase
    {
        /// <summary>
        /// The seven UCM header fields below stay null until a parsed UCM carries the matching
        /// component; a component missing from a later UCM leaves the earlier value in place.
        /// </summary>
        private string m_AssociationAssignedCode;

        /// <summary>
        /// Gets the association assigned code.
        /// </summary>
        /// <value>The association assigned code.</value>
        public string AssociationAssignedCode
        {
            get { return m_AssociationAssignedCode; }
        }

        private string m_ControllingAgency;

        /// <summary>
        /// Gets the controlling agency.
        /// </summary>
        /// <value>The controlling agency.</value>
        public string ControllingAgency
        {
            get { return m_ControllingAgency; }
        }

        private string m_MessageTypeReleaseNumber;

        /// <summary>
        /// Gets the message type release number.
        /// </summary>
        /// <value>The message type release number.</value>
        public string MessageTypeReleaseNumber
        {
            get { return m_MessageTypeReleaseNumber; }
        }

        private string m_MessageTypeVersionNumber;

        /// <summary>
        /// Gets the message type version number.
        /// </summary>
        /// <value>The message type version number.</value>
        public string MessageTypeVersionNumber
        {
            get { return m_MessageTypeVersionNumber; }
        }

        private string m_MessageTypeIdentifier;

        /// <summary>
        /// Gets the message type identifier.
        /// </summary>
        /// <value>The message type identifier.</value>
        public string MessageTypeIdentifier
        {
            get { return m_MessageTypeIdentifier; }
        }

        private string m_CommonAccessReference;

        /// <summary>
        /// Gets the common access reference.
        /// </summary>
        /// <value>The common access reference.</value>
        public string CommonAccessReference
        {
            get { return m_CommonAccessReference; }
        }

        private string m_MessageReferenceNumber;

        /// <summary>
        /// Gets the message reference number.
        /// </summary>
        /// <value>The message reference number.</value>
        public string MessageReferenceNumber
        {
            get { return m_MessageReferenceNumber; }
        }

        /// <summary>
        /// One entry per UCR part found by ProcessUcrSegments, in input order; SegmentErrors wraps
        /// this live list in a new read-only view on each get, so callers see later additions but
        /// cannot add entries themselves.
        /// </summary>
        private readonly Collection<ContrlUcrSegment> m_SegmentErrors;

        /// <summary>
        /// Gets the segment errors.
        /// </summary>
        /// <value>The segment errors.</value>
        public ReadOnlyCollection<ContrlUcrSegment> SegmentErrors
        {
            get { return new ReadOnlyCollection<ContrlUcrSegment>(m_SegmentErrors); }
        }

        /// <summary>
        /// Filled by ParseUcdSegment with the UCD segments that appear before the first UCR, typed
        /// with this namespace's ContrlUcdSegment.
        /// </summary>
        private readonly Collection<ContrlUcdSegment> m_DataElementErrors;

        private readonly Collection<ContrlUcsSegment> m_SectionErrors;

        /// <summary>
        /// Holds the single UCX allowed per group; ParseUcxSegment uses its null state as the
        /// once-only guard.
        /// </summary>
        private ContrlUcxSegment m_MessageCodes;

        /// <summary>
        /// Gets the message code.
        /// </summary>
        /// <value>The message code.</value>
        public ContrlUcxSegment MessageCode
        {
            get { return m_MessageCodes; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlUcmSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal ContrlUcmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            // Initialize collections
            m_SegmentErrors = new Collection<ContrlUcrSegment>();
            m_DataElementErrors = new Collection<ContrlUcdSegment>();
            m_SectionErrors = new Collection<ContrlUcsSegment>();
        }

        /// <summary>
        /// Parses the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            // The UCM or UCX tag with its IS3 separator may appear anywhere in the text, not only
            // at the start; without either the group is rejected.
            if (segment.Contains(string.Concat("UCM", CharacterSet.IS3.ToString())) || segment.Contains(string.Concat("UCX", CharacterSet.IS3.ToString())))
            {
                if (segment.Contains(string.Concat("UCR", CharacterSet.IS3.ToString())))
                {
                    // After this call the text is cut back to what precedes the first UCR, so UCR
                    // segments and everything after them are handled only by ContrlUcrSegment and
                    // never reach the loop below.
                    segment = ProcessUcrSegments(segment);
                }
                string[] messages = EdiSplitter.SplitMessage(segment, CharacterSet);
                foreach (var message in messages)
                {
                    // Each segment is routed by its first three characters; any tag other than the
                    // four below throws.
                    switch (message.Substring(0, 3))
                    {
                        case "UCM":
                            // The 96B test looks at the whole group text, not just this UCM, so
                            // that text anywhere in the group selects the lenient ParseUcmSegment,
                            // otherwise ParseNonNctsUcmSegment runs; the break inside the if
                            // leaves the switch so only one parser runs.
                            if (segment.Contains("96B"))
                            {
                                ParseUcmSegment(message);
                                break;
                            }
                            ParseNonNctsUcmSegment(message);
                            break;
                        case "UCX":
                            ParseUcxSegment(message);
                            break;
                        case "UCS":
                            ParseUcsSegment(message);
                            break;
                        case "UCD":
                            ParseUcdSegment(message);
                            break;
                        default:
                            throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                    }
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private string ProcessUcrSegments(string segments)
        {
            string[] splitSegments = new[] { string.Concat("UCR", CharacterSet.IS3.ToString()) };
            // Splitting on UCR plus IS3 strips the tag from every part, so parts after the first
            // get it put back before parsing. Example with + as IS3: "A'UCR+1'UCD+x'UCR+2'" splits
            // into "A'", "1'UCD+x'" and "2'"; the last two become "UCR+1'UCD+x'" and "UCR+2'",
            // each parsed into its own ContrlUcrSegment, and "A'" is returned.
            string[] ucrSegments = segments.Split(splitSegments, StringSplitOptions.RemoveEmptyEntries);

            // replace the segment type if we have multiple occurrences
            for (int i = 1; i < ucrSegments.Length; i++)
            {
                ucrSegments[i] = ucrSegments[i].Insert(0, splitSegments[0]);
                ParseUcrSegment(ucrSegments[i]);
            }
            return ucrSegments[0];
        }

        private void ParseUcdSegment(string segment)
        {
            var ucdSegment = new ContrlUcdSegment(CharacterSet);
            ucdSegment.ParseSegment(segment);
            m_DataElementErrors.Add(ucdSegment);
        }

        private void ParseUcsSegment(string segment)
        {
            var ucsSegment = new ContrlUcsSegment(CharacterSet);
            ucsSegment.ParseSegment(segment);
            m_SectionErrors.Add(ucsSegment);
        }

        private void ParseUcrSegment(string segment)
        {
            var ucrSegment=new ContrlUcrSegment(CharacterSet);
            ucrSegment.ParseSegment(segment);
            m_SegmentErrors.Add(ucrSegment);
        }

        private void ParseUcxSegment(string segment)
        {
            // A second UCX in the same group throws instead of overwriting the first.
            if (m_MessageCodes == null)
            {
                m_MessageCodes = new ContrlUcxSegment(CharacterSet);
                m_MessageCodes.ParseSegment(segment);
            }
            else
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                                  Resources.MaximumNumberOfSegmentsExceededForX, "Contrl"));
            }
        }

        /// <summary>
        /// Needs at least three parts: the tag, the reference composite and the message-type
        /// composite. The type composite fills identifier, version, release, agency and association
        /// code in that order, each only when enough components exist; for CUSCAR:D:96B:UN the
        /// first four are set and the association code keeps its earlier value.
        /// </summary>
        private void ParseUcmSegment(string segment)
        {
            string[] splitSegment = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);
            var mainElements = EdiSplitter.SplitElementMinimum(splitSegment[1], CharacterSet, 1);
            m_MessageReferenceNumber = mainElements[0].Trim();
            // A reference composite with three or more components sets no common access reference
            // at all.
            if (mainElements.Length == 2)
            {
                m_CommonAccessReference = mainElements[1].Trim();
            }
            var subElements = EdiSplitter.SplitElement(splitSegment[2], CharacterSet);
            m_MessageTypeIdentifier = subElements[0].Trim();
            if (subElements.Length > 1)
            {
                m_MessageTypeVersionNumber = subElements[1].Trim();
            }
            if (subElements.Length > 2)
            {
                m_MessageTypeReleaseNumber = subElements[2].Trim();
                if (subElements.Length > 3)
                {
                    m_ControllingAgency = subElements[3].Trim();
                    if (subElements.Length > 4)
                    {
                        m_AssociationAssignedCode = subElements[4].Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Differs from ParseUcmSegment in using SplitSegmentExact where that uses
        /// SplitSegmentMinimum, and in asking SplitElementMinimum for two type components, so
        /// subElements[1] is read as the version number without a length check.
        /// </summary>
        private void ParseNonNctsUcmSegment(string segment)
        {
            string[] splitSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 3);
            var mainElements = EdiSplitter.SplitElementMinimum(splitSegment[1], CharacterSet, 1);
            m_MessageReferenceNumber = mainElements[0].Trim();
            if (mainElements.Length == 2)
            {
                m_CommonAccessReference = mainElements[1].Trim();
            }
            string[] subElements = EdiSplitter.SplitElementMinimum(splitSegment[2],CharacterSet, 2);
            m_MessageTypeIdentifier = subElements[0].Trim();
            m_MessageTypeVersionNumber = subElements[1].Trim();
            if (subElements.Length > 2)
            {
                m_MessageTypeReleaseNumber = subElements[2].Trim();
                if (subElements.Length > 3)
                {
                    m_ControllingAgency = subElements[3].Trim();
                    if (subElements.Length > 4)
                    {
                        m_AssociationAssignedCode = subElements[4].Trim();
                    }
                }
            }
        }
    }
}
