/*
 * Writes a goods description as an RFF segment with qualifier ZZZ, immediately followed by an IMD
 * segment holding the text. The Text setter trims and escapes its input. BuildSegment splits the
 * stored text across two components once it reaches 256 characters, then adds the optional
 * Language code as a further component.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// RFF Segment - Goods Description.
    /// Qualifier ZZZ
    /// </summary>
    [System.Serializable]
    public class CusdecRffGoodsDescriptionSegment
        : AbstractSegmentBase
    {
        private string m_Text = null;
        /// <summary>
        /// Text description of goods to be declared (e.g. market variety or item trade description).
        /// 
        /// As per SPIRE ICD 1.36 max 280 characters in two fields
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]")]
        [ValidStringLength(1, 280)]
        public string Text
        {
            get { return CharacterSet.UnescapeString(m_Text); }
            // Null or empty input is stored as an empty string rather than null. Any other input
            // is trimmed before escaping.
            set { m_Text = string.IsNullOrEmpty(value) ? string.Empty : CharacterSet.EscapeString(value.Trim()); }
        }

        private string m_Language = null;
        /// <summary>
        /// iso3166 - country code based on 'where used' search. 
        /// As per SPIRE ICD 1.36 element not used.
        /// </summary>
        [ValidRegex(@"^[a-zA-Z]{2}$", true)]
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        internal CusdecRffGoodsDescriptionSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            string field1 = string.Empty;
            string field2 = string.Empty;
            StringBuilder segment = new StringBuilder("RFF");

            // The split uses the length of the escaped text. For example, 300 characters give a
            // first part of 256 and a second of 44, while 255 characters stay whole.
            if (m_Text.Length < 256)
            {
                field1 = m_Text;
            }
            else
            {
                field1 = m_Text.Substring(0, 256);
                field2 = m_Text.Substring(256);
            }

            // The RFF segment is closed with IS4 straight after its qualifier, and the IMD segment
            // begins in the same output string.
            segment.Append(CharacterSet.IS3);
            segment.Append("ZZZ");
            segment.Append(CharacterSet.IS4);
            segment.Append("IMD");
            segment.Append(CharacterSet.IS3);
            // Three empty elements and then three empty components come before the description,
            // which places the text at a fixed component position.
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS1);
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS1);
            segment.Append(string.Empty);
            segment.Append(CharacterSet.IS1);
            segment.Append(field1);

            // The second part is written only when the text was split.
            if (!string.IsNullOrEmpty(field2))
            {
                segment.Append(CharacterSet.IS1);
                segment.Append(field2);
            }

            if (!string.IsNullOrEmpty(m_Language))
            {
                segment.Append(CharacterSet.IS1);
                segment.Append(m_Language);
            }

            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }
    }
}
