/*
 * Parses an incoming RFF segment holding either an entry status under AHZ, optionally with a
 * route, or a customs status under ABS. Only the fields for the parsed qualifier are set and the
 * rest stay null; CusdecDevMessage reads CustomsStatus from an instance it parses for ABS
 * references.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    using System;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusresRffEntryStatusSegment : AbstractSegmentBase
    {
        private string m_Route;

        private string m_EntryStatus;

        private string m_CustomsStatus;

        public string Route
        {
            get { return m_Route; }
        }

        public string EntryStatus
        {
            get { return m_EntryStatus; }
        }

        public string CustomsStatus
        {
            get { return m_CustomsStatus; }
        }

        internal CusresRffEntryStatusSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var parameters = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            // The composite is requested with at least two components, qualifier plus one value.
            var elements = EdiSplitter.SplitElementMinimum(parameters[1], CharacterSet, 2);

            // Each branch needs both the qualifier and an exact component count: AHZ takes two or
            // three, ABS only two.
            if (elements[0].Trim() == "AHZ" && elements.Length == 3)
            {
                m_EntryStatus = elements[1].Trim();
                m_Route = elements[2].Trim();
            }

            else if (elements[0].Trim() == "AHZ" && elements.Length == 2)
            {
                m_EntryStatus = elements[1].Trim();
            }

            // ABS element, i.e. customs status
            else if (elements[0].Trim() == "ABS" && elements.Length == 2)
            {
                m_CustomsStatus = elements[1].Trim();
            }
            else
            {
                // Other combinations throw, for example ABS with a third component or AHZ with
                // four.
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
