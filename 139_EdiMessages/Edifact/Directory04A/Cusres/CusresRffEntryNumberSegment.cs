/*
 * Parses an incoming RFF segment with qualifier ABT into an entry number and an optional version
 * number.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    using System;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusresRffEntryNumberSegment : AbstractSegmentBase
    {
        private string m_Number;
        private string m_VersionNumber;

        public string Number
        {
            get { return m_Number; }
        }

        public string VersionNumber
        {
            get { return m_VersionNumber; }
        }

        internal CusresRffEntryNumberSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // The segment is split into exactly two elements, the tag and one composite whose
            // components hold qualifier, number and version.
            var parameters = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            var elements = EdiSplitter.SplitElement(parameters[1], CharacterSet);

            if (elements[0].Trim() == "ABT")
            {
                m_Number = elements[1].Trim();

                // A version is read only from a third component; with two components VersionNumber
                // stays null, and components past the third are ignored.
                if (elements.Length > 2)
                {
                    m_VersionNumber = elements[2].Trim();
                }
            }
            else
            {
                // Any qualifier other than ABT is rejected.
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
