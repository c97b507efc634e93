/*
 * Builds one NAD name-and-address segment from optional identity, name, street, city, postcode and
 * country values, with the party role set at construction. The text fields are escaped through the
 * character set when assigned and unescaped when read. The fields therefore hold the escaped form,
 * and that is what BuildSegment writes out. BuildSegment validates, emits nothing when every field
 * is empty, and otherwise lays the fields out at fixed element positions before trimming trailing
 * separators.
 */
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// NAD Segment - Name and Address
    /// </summary>
    [System.Serializable]
    public class CusdecNadSegment
        : AbstractSegmentBase
    {
        private string m_TradersIdentity = null;
        /// <summary>
        /// EORI number.
        /// </summary>
        [ValidRegex(@"^[a-zA-Z0-9]*$", true)]
        public string TradersIdentity
        {
            get { return m_TradersIdentity; }
            set { m_TradersIdentity = value; }
        }

        private string m_Name = null;
        /// <summary>
        /// Max of 35 characters.
        /// </summary>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 35)]
        public string Name
        {
            get { return CharacterSet.UnescapeString(m_Name); }
            set { m_Name = CharacterSet.EscapeString(value); }
        }

        private string m_Street = null;
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]", true)]
        public string Street
        {
            get { return CharacterSet.UnescapeString(m_Street); }
            set { m_Street = CharacterSet.EscapeString(value); }
        }

        private string m_City = null;
        /// <summary>
        /// Max of 35 characters.
        /// </summary>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 35)]
        public string City
        {
            get { return CharacterSet.UnescapeString(m_City); }
            set { m_City = CharacterSet.EscapeString(value); }
        }

        private string m_Postcode = null;
        /// <summary>
        /// Max of 9
        /// </summary>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/\'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(0, 9, true)]
        public string Postcode
        {
            get { return CharacterSet.UnescapeString(m_Postcode); }
            set { m_Postcode = CharacterSet.EscapeString(value); }
        }

        private string m_Country = null;
        /// <summary>
        /// Two characters representing ISO country code. No validation done. 
        /// </summary>
        [ValidRegex(@"^[a-zA-Z]{2}$", true)]
        public string Country
        {
            get { return m_Country; }
            set { m_Country = value; }
        }

        /// <summary>
        /// Party role code, written as the first element after the tag. It is set only by the
        /// constructor.
        /// </summary>
        private string m_AddressType;

        internal CusdecNadSegment(IEdiCharacterSet characterSet, string addressType)
            : base(characterSet)
        {
            m_AddressType = addressType;
        }

        public override string BuildSegment()
        {
            CYRETIX.Sequoia.Common.PropertyValidator.Validate(this);

            // The segment is left out only when all six values are null or empty. Any single value
            // causes a full NAD to be built.
            if (string.IsNullOrEmpty(m_TradersIdentity) && string.IsNullOrEmpty(m_Name) &&
                string.IsNullOrEmpty(m_Street) && string.IsNullOrEmpty(m_City) &&
                string.IsNullOrEmpty(m_Postcode) && string.IsNullOrEmpty(m_Country))
            {
                return string.Empty;
            }

            var segments = new StringBuilder("NAD" + CharacterSet.IS3 + m_AddressType + CharacterSet.IS3);

            segments.Append(m_TradersIdentity); segments.Append(CharacterSet.IS3);
            // This empty slot and the one below are placeholder elements, each still followed by
            // IS3. They keep name, street, city, postcode and country at their fixed positions.
            segments.Append(string.Empty);      segments.Append(CharacterSet.IS3);
            segments.Append(m_Name);            segments.Append(CharacterSet.IS3);
            segments.Append(m_Street);          segments.Append(CharacterSet.IS3);
            segments.Append(m_City);            segments.Append(CharacterSet.IS3);
            segments.Append(string.Empty);      segments.Append(CharacterSet.IS3);
            segments.Append(m_Postcode);        segments.Append(CharacterSet.IS3);
            segments.Append(m_Country);

            // With only an identity set, the builder ends with that identity followed by seven IS3
            // separators. The separators are passed to this shared helper for removal, so the
            // segment does not end in a row of empty elements.
            CYRETIX.Common.Utilities.RemoveTrailingDelimitersFromString(segments, new[] { CharacterSet.IS3 });

            // The terminator is appended only after trimming. Otherwise the trailing separators
            // would sit before it rather than at the end of the builder.
            segments.Append(CharacterSet.IS4);

            return segments.ToString();
        }
    }
}
