/*
 * Holds a weight qualifier and a total mass and converts them to and from one MEA segment string.
 * BuildSegment checks both properties against their regex attributes before writing a fixed
 * layout. ParseSegment reads the same layout back into the fields without running that validation.
 * Equals compares the two values, while the hash code comes from a Guid fixed per instance.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BMeaSegment : AbstractSegmentBase
    {
        private string m_TotalMass;
        private string m_WeightQualifier;

        /// <summary>
        /// Up to 11 integer digits with an optional fraction of one to three digits: "12345.678"
        /// matches, while "1.2345" and "-5" do not.
        /// </summary>
        [ValidRegex("^[0-9]{1,11}(\\.[0-9][0-9]?[0-9]?)?$")]
        public string TotalMass
        {
            get
            {
                return m_TotalMass;
            }
            set
            {
                m_TotalMass = value;
            }
        }

        [ValidRegex("^[A-Za-z]{3}$")]
        public string WeightQualifier
        {
            get
            {
                return m_WeightQualifier;
            }
            set
            {
                m_WeightQualifier = value;
            }
        }

        /// <summary>
        /// Created once per instance, so GetHashCode stays the same however the qualifier or mass
        /// change later.
        /// </summary>
        private readonly Guid m_HashCodeGuid = Guid.NewGuid();

        #region Constructor(s)
        internal Cusdec96BMeaSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion

        #region ISegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);
            // Layout: the tag, the literal WT, the qualifier, then the literal KGM joined to the
            // mass by IS1, all separated by IS3 and closed by IS4. For example, qualifier AAB and
            // mass 10.5 give MEA, WT, AAB and then KGM joined to 10.5.
            return "MEA" + CharacterSet.IS3 + "WT" + CharacterSet.IS3 + m_WeightQualifier + CharacterSet.IS3 + "KGM" + CharacterSet.IS1 + m_TotalMass + CharacterSet.IS4;
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            // Exactly four elements mirror BuildSegment: the tag, the WT position, the qualifier,
            // and the unit-and-mass element. The WT and KGM positions are only required to be
            // non-empty.
            var segmentComponents = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 4);

            // HANDLE MISSING VALUE SEMANTIC ERROR
            if (string.IsNullOrEmpty(segmentComponents[1]) || string.IsNullOrEmpty(segmentComponents[2]))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            m_WeightQualifier = segmentComponents[2];

            // The last element must split into exactly two non-empty components: component 0 is
            // the unit code and component 1 the mass, which is the only part kept.
            var elementComponents = EdiSplitter.SplitElementExact(segmentComponents[3], CharacterSet, 2);

            if (string.IsNullOrEmpty(elementComponents[0]) || string.IsNullOrEmpty(elementComponents[1]))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            m_TotalMass = elementComponents[1];
        }

        #endregion

        public override int GetHashCode()
        {
            return m_HashCodeGuid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var other = obj as Cusdec96BMeaSegment;

            if (other == null)
            {
                return false;
            }

            return other.WeightQualifier == this.WeightQualifier && other.TotalMass == this.TotalMass;
        }
    }
}
