/*
 * Models an RFF reference segment with a qualifier and a reference number, one optional DTM
 * control segment, and a list of PAC segments, each of which may carry the PCI and FTX segments
 * that follow it. BuildSegment writes the RFF, then the DTM, then each PAC in order. The
 * ArraySegment overload walks a window of segments and dispatches on each three-letter tag. It
 * hands every PAC, together with its trailing PCI and FTX segments, to a new
 * Directory96BPacSegment.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    [Serializable]
    public class Directory96BRffSegment : AbstractSegmentBase
    {
        private Directory96BDtmSegment m_ControlSegment;
        private string m_ReferenceNumber;
        private string m_ReferenceQualifier;
        private Collection<Directory96BPacSegment> m_SupplementaryReferences;

        internal Directory96BRffSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_SupplementaryReferences = new Collection<Directory96BPacSegment>();
        }

        /// <summary>
        /// Mandatory qualifier to identify the specific reference
        /// </summary>
        /// <remarks>an3</remarks>
        [ValidRegex(@"^[A-Za-z]{3}$")]
        public string ReferenceQualifier
        {
            get { return m_ReferenceQualifier; }
            set { m_ReferenceQualifier = value; }
        }

        /// <summary>
        /// Unambiguous identification of a specific document.
        /// </summary>
        /// <remarks>an..22</remarks>
        [ValidRegex(@"^[0-9A-Za-z.\- ]*$", true)]
        [ValidStringLength(1, 22, true)]
        public string ReferenceNumber
        {
            get { return m_ReferenceNumber; }
            set { m_ReferenceNumber = value; }
        }

        public ReadOnlyCollection<Directory96BPacSegment> SupplementaryReferences
        {
            get { return new ReadOnlyCollection<Directory96BPacSegment>(m_SupplementaryReferences); }
        }

        public Directory96BDtmSegment ControlSegment
        {
            get { return m_ControlSegment; }
        }

        #region IEdiSegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // After validation, building also checks the reference number and throws when it is
            // empty.
            if (string.IsNullOrEmpty(m_ReferenceNumber))
                throw new CYRETIX.Common.InvalidPropertyValueException(Properties.Resources.MissingOrInvalidSegmentData);
            var segment = new StringBuilder(string.Concat("RFF", CharacterSet.IS3, m_ReferenceQualifier,
                                                          CharacterSet.IS1, m_ReferenceNumber, CharacterSet.IS4));
            if (m_ControlSegment != null)
                segment.Append(m_ControlSegment.BuildSegment());
            foreach (Directory96BPacSegment pacSegment in m_SupplementaryReferences)
                segment.Append(pacSegment.BuildSegment());

            return segment.ToString();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] element;
            // Element 1 is the composite that holds the qualifier and the number as its
            // components.
            element = EdiSplitter.SplitElement(EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2)[1], CharacterSet);
            m_ReferenceQualifier = element[0];
            // The number is optional when parsing, so a composite with only a qualifier leaves it
            // null.
            if (element.Length > 1)
                m_ReferenceNumber = element[1];
        }

        #endregion

        public void ParseSegment(ArraySegment<string> segments)
        {
            // An empty window throws, and segments outside Offset and Count are never read.
            if (segments.Count == 0)
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            for (int i = segments.Offset; i < segments.Offset + segments.Count; i++)
            {
                switch (segments.Array[i].Substring(0, 3))
                {
                    case "RFF":
                        {
                            ParseSegment(segments.Array[i]);
                        }
                        break;
                    case "DTM":
                        {
                            // Each DTM replaces the control segment, so when there are several
                            // DTMs only the last one is kept.
                            AddDtmSegment().ParseSegment(segments.Array[i]);
                        }
                        break;
                    case "PAC":
                        {
                            // The PCI and FTX segments taken by the PAC are visited again by this
                            // loop, but they match no case, so they are ignored here.
                            segments = ParsePacSegments(segments, i);
                        }
                        break;
                }
            }
        }

        private ArraySegment<string> ParsePacSegments(ArraySegment<string> segments, int i)
        {
            int tempCount = i + 1;
            // The scan moves forward from the PAC while the tags are PCI or FTX, and stops at the
            // first other tag or at the end of the window. For a window of RFF, DTM, PAC, PCI,
            // FTX, PAC, the first PAC gets three segments and the second PAC gets one.
            for (; tempCount < segments.Offset + segments.Count; tempCount++)
            {
                if (segments.Array[tempCount].Substring(0, 3) != "PCI" &&
                    segments.Array[tempCount].Substring(0, 3) != "FTX")
                    break;
            }
            var pacSegment = new Directory96BPacSegment(CharacterSet);
            pacSegment.ParseSegment(new ArraySegment<string>(segments.Array, i, tempCount - i));
            m_SupplementaryReferences.Add(pacSegment);
            // The window is returned unchanged.
            return segments;
        }

        public Directory96BPacSegment AddSupplementaryReference()
        {
            var pacSegment = new Directory96BPacSegment(CharacterSet);
            m_SupplementaryReferences.Add(pacSegment);
            return pacSegment;
        }

        public Directory96BDtmSegment AddDtmSegment()
        {
            // Any earlier control segment is replaced, not added to.
            m_ControlSegment = new Directory96BDtmSegment(CharacterSet);
            return m_ControlSegment;
        }
    }
}
