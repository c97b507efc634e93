/*
 * Represents an optional TPL segment whose only data is a two-letter language code in the fifth
 * component of its single data element. BuildSegment treats an empty language as an absent
 * segment, and ParseSegment reads the same position back.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BTplSegment : AbstractSegmentBase
    {
        private string m_Language;

        [ValidRegex("^[a-zA-Z]{2}$")]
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

        public Cusdec96BTplSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion

        #region ISegment Members

        public override string BuildSegment()
        {
            // A null or empty language yields an empty string instead of a segment and skips
            // validation, so appending the result adds nothing to the message.
            if (string.IsNullOrEmpty(m_Language))
            {
                return string.Empty;
            }

            PropertyValidator.Validate(this);
            StringBuilder builder = new StringBuilder("TPL" + CharacterSet.IS3);
            // Four IS1 separators leave components 0 to 3 empty. For example, language de produces
            // TPL, IS3, four IS1, de, then IS4.
            builder.Append(CharacterSet.IS1);
            builder.Append(CharacterSet.IS1);
            builder.Append(CharacterSet.IS1);
            builder.Append(CharacterSet.IS1);
            builder.Append(m_Language);
            builder.Append(CharacterSet.IS4);
            return builder.ToString();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var segmentComponents = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            // The segment must have exactly two elements, and element 1 must split into exactly
            // five components; the language is the last one.
            var elements = EdiSplitter.SplitElementExact(segmentComponents[1], CharacterSet, 5);

            m_Language = elements[4];
        }

        #endregion
    }
}
