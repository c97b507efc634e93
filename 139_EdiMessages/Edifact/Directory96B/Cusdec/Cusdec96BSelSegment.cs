/*
 * Represents a SEL segment carrying a seal identity and an optional two-letter language code. The
 * seal identity field always holds the escaped form: the setter escapes, the getter unescapes, and
 * BuildSegment and ParseSegment use the field directly, so text is neither escaped twice nor left
 * unescaped on output.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BSelSegment : AbstractSegmentBase
    {
        private string m_SealIdentity;
        private string m_Language;

        [ValidStringLength(1, 20)]
        public string SealIdentity
        {
            get
            {
                return CharacterSet.UnescapeString(m_SealIdentity);
            }
            set
            {
                m_SealIdentity = CharacterSet.EscapeString(value);
            }
        }

        [ValidRegex("^[a-zA-Z]{2}$", true)]
        public string Language
        {
            get
            {
                return m_Language;
            }
            set
            {
                m_Language = value;
            }
        }

        #region Constructor(s)
        internal Cusdec96BSelSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion

        #region ISegment Members

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            // Position 1 is the literal 0. The next element has four components: the first three
            // are left empty and the seal identity is the fourth.
            var segment = new StringBuilder("SEL" + CharacterSet.IS3 + "0" + CharacterSet.IS3 + CharacterSet.IS1 + CharacterSet.IS1 + CharacterSet.IS1 + m_SealIdentity);
            if (!string.IsNullOrEmpty(m_Language))
            {
                segment.Append(CharacterSet.IS3 + m_Language);
            }

            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            // At least three elements are required. A fourth element, if present, is the language,
            // but with five or more elements Language is left unset.
            var segmentComponents = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);
            var elements = EdiSplitter.SplitElementExact(segmentComponents[2], CharacterSet,4);

            // Stored as read, still escaped, which is the same form the setter stores.
            m_SealIdentity = elements[3];

            if (segmentComponents.Length == 4)
            {
                m_Language = segmentComponents[3];
            }
        }
        #endregion
    }
}
