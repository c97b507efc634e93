/*
 * Reads one UCR group cut out by ContrlUcmSegment.ProcessUcrSegments: a UCR segment followed by
 * the UCD segments that belong to it. ParseSegment splits the text into segments, checks that the
 * first one starts with UCR and the IS3 separator, and routes each by tag: UCR sets the segment
 * position and error code, UCD adds an entry to ElementErrors.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL UCR Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlUcrSegment : AbstractSegmentBase
    {
        /// <summary>
        /// SegmentPosition and ErrorCode stay null until a UCR is parsed; a later UCR in the same
        /// text overwrites the position.
        /// </summary>
        private string m_SegmentPosition;
        
        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }
        
        private string m_ErrorCode;

        /// <summary>
        /// Gets the segment position.
        /// </summary>
        /// <value>The segment position.</value>
        public string SegmentPosition
        {
            get { return m_SegmentPosition; }
        }

        /// <summary>
        /// Capped at five entries by ParseUcdSegment; ElementErrors returns a read-only view over
        /// this live list.
        /// </summary>
        private readonly Collection<UcdSegment> m_ElementErrors;

        /// <summary>
        /// Gets the element errors.
        /// </summary>
        /// <value>The element errors.</value>
        public ReadOnlyCollection<UcdSegment> ElementErrors
        {
            get { return new ReadOnlyCollection<UcdSegment>(m_ElementErrors); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlUcrSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal ContrlUcrSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            // Initialize a new instance of UCD (Data element error indication)
            m_ElementErrors = new Collection<UcdSegment>();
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
            string[] splitSegment = EdiSplitter.SplitMessageMinimum(segment, CharacterSet, 1);
            // Only the first segment is checked against the tag and separator here; the segments
            // after it may be UCR or UCD in any order.
            if (splitSegment[0].StartsWith(string.Concat("UCR", CharacterSet.IS3.ToString()), StringComparison.CurrentCulture))
            {
                foreach (string ucSegment in splitSegment)
                {
                    switch (ucSegment.Substring(0, 3))
                    {
                        case "UCR":
                            ParseUcrSegment(ucSegment);
                            break;
                        case "UCD":
                            ParseUcdSegment(ucSegment);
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

        private void ParseUcdSegment(string segment)
        {
            // The count is checked before adding, so UCD entries one to five are kept and the
            // sixth throws.
            if (m_ElementErrors.Count < 5)
            {
                var ucdSegment = new UcdSegment(CharacterSet);
                ucdSegment.ParseSegment(segment);
                m_ElementErrors.Add(ucdSegment);
            }
            else
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                                  Resources.MaximumNumberOfSegmentsExceededForX, "CONTROL"));
            }
        }

        private void ParseUcrSegment(string segment)
        {
            string[] splitSegment = EdiSplitter.SplitSegment(segment, CharacterSet);
            m_SegmentPosition = splitSegment[1].Trim();
            // The error code is read only when the segment splits into exactly three parts, so a
            // UCR with four or more parts leaves ErrorCode unset.
            if (splitSegment.Length == 3)
            {
                m_ErrorCode = splitSegment[2].Trim();
            }
        }
    }
}
