/*
 * Reads one UCS segment, optionally followed by up to 99 UCD segments. ParseSegment splits the
 * text into segments, requires the first to start with UCS and the IS3 separator, then routes each
 * segment by its leading tag, filling Number and ErrorCode from UCS and appending each UCD to
 * Data. ContrlUcmSegment hands it a single UCS segment at a time, so in that path Data stays
 * empty.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL UCS Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlUcsSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Number and ErrorCode stay null until a UCS is parsed; a second UCS in the same text
        /// overwrites Number, and ErrorCode keeps its earlier value when the new UCS has no third
        /// part.
        /// </summary>
        private string m_Number;

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public string Number
        {
            get { return m_Number; }
        }

        private string m_ErrorCode;

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }

        /// <summary>
        /// Typed with the full name so that it holds the ContrlUcdSegment from the Edifact.Contrl
        /// namespace; the simple name would resolve to the Directory912.Contrl class of the same
        /// name.
        /// </summary>
        private readonly Collection<CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.ContrlUcdSegment> m_Data;

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>The data.</value>
        public ReadOnlyCollection<CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.ContrlUcdSegment> Data
        {
            get { return new ReadOnlyCollection<CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.ContrlUcdSegment>(m_Data); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlUcsSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal ContrlUcsSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            // Initialize data elements
            m_Data = new Collection<CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.ContrlUcdSegment>();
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
            string[] splitSegment = EdiSplitter.SplitMessage(segment, CharacterSet);
            if (splitSegment[0].StartsWith(string.Concat("UCS", CharacterSet.IS3.ToString()), StringComparison.CurrentCulture))
            {
                // The counter is raised before the test, so UCDs one to 99 are parsed and the
                // 100th throws; UCS segments are not counted.
                int ucdCount = 0;
                foreach (string ucSegment in splitSegment)
                {
                    // These tests use the tag alone without the IS3 separator, unlike the
                    // first-segment check above; a segment starting with neither tag throws.
                    if (ucSegment.StartsWith("UCS", StringComparison.CurrentCulture))
                    {
                        ParseUcsSegment(ucSegment);
                    }
                    else if (ucSegment.StartsWith("UCD", StringComparison.CurrentCulture))
                    {
                        ucdCount++;
                        if (ucdCount <= 99)
                        {
                            ParseUcdSegment(ucSegment);
                        }
                        else
                        {
                            throw new EdiMessageException(
                                string.Format(CultureInfo.InvariantCulture,
                                              Resources.MaximumNumberOfSegmentsExceededForX, "CONTRL"));
                        }
                    }
                    else
                    {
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
            var ucdSegment = new CYRETIX.Sequoia.EdiMessages.Edifact.Contrl.ContrlUcdSegment(CharacterSet);
            ucdSegment.ParseSegment(segment);
            m_Data.Add(ucdSegment);
        }

        private void ParseUcsSegment(string segment)
        {
            // Needs at least the tag and the number part; the error code is the optional third
            // part.
            string[] splitSegment = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);
            m_Number = splitSegment[1].Trim();
            if (splitSegment.Length > 2)
            {
                m_ErrorCode = splitSegment[2].Trim();
            }
        }
    }
}
