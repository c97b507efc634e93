/*
 * Holds an FII segment with a qualifier and an institution branch place. BuildSegment produces
 * nothing when the place is empty. Otherwise it writes the qualifier, an empty third element, and
 * the place as the eighth component of the fourth element.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BFiiSegment : AbstractSegmentBase
    {
        public string Qualifier { get; set; }
        public string InstitutionBranchPlace { get; set; }

        public Cusdec96BFiiSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }

        public override string BuildSegment()
        {
            if (string.IsNullOrEmpty(InstitutionBranchPlace)) return string.Empty;
            Common.PropertyValidator.Validate(this);

            // Seven component separators come before the place, so it lands at component index 7,
            // where ParseSegment reads it.
            return "FII" + CharacterSet.IS3 + Qualifier + CharacterSet.IS3 + CharacterSet.IS3 +
                CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + InstitutionBranchPlace + CharacterSet.IS4;
        }
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment)) throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            // Exactly four elements are required: tag, qualifier, an unread third element, and the
            // element holding the place.
            string[] segments = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 4);

            Qualifier = segments[1];

            // The split has no minimum count, so the fourth element must hold at least eight
            // components for index 7 to exist.
            string[] fiiElements = EdiSplitter.SplitElement(segments[3], CharacterSet);
            InstitutionBranchPlace = fiiElements[7];
        }



    }
}
