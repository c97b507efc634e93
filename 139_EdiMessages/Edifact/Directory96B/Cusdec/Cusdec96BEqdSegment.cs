/*
 * Holds an EQD segment with a qualifier and a country code. BuildSegment returns an empty string
 * when there is no country, so no segment text is produced. ParseSegment reads the qualifier from
 * the second element and the country from the fourth component of the third.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BEqdSegment : AbstractSegmentBase
    {
        public string Qualifier { get; set; }
        public string CodedCountry { get; set; }

        public Cusdec96BEqdSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment)) throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] segments = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);

            Qualifier = segments[1];

            // At least four components are required; three leading components are skipped and the
            // fourth is the country.
            string[] eqdElements = EdiSplitter.SplitElementMinimum(segments[2], CharacterSet, 4);
            CodedCountry = eqdElements[3];
        }

        public override string BuildSegment()
        {
            if (string.IsNullOrEmpty(CodedCountry))
            {
                return string.Empty;
            }

            Common.PropertyValidator.Validate(this);

            // Qualifier as the second element, then three empty components before the country in
            // the third element, matching what ParseSegment reads.
            return "EQD" +
                   CharacterSet.IS3 + Qualifier + CharacterSet.IS3 +
                   CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + CodedCountry +
                   CharacterSet.IS4;
        }
    }
}
