/*
 * Parses a NAD+CM (supervising office) segment into a code, a name, up to four address lines, a
 * city, a postcode and a country code. Text fields are stored escaped and unescaped on each read,
 * while Code and CountryCode come back as stored. Any part after the name is optional and stays
 * null when the segment ends early.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    [Serializable]
    public class CusresReportSpoffNadSegment : AbstractSegmentBase
    {
        private string m_Code;
        private string m_Name;
        private string m_Address1;
        private string m_Address2;
        private string m_Address3;
        private string m_Address4;
        private string m_City;
        private string m_Postcode;
        private string m_CountryCode;

        public string CountryCode
        {
            get { return m_CountryCode; }
        }

        public string Postcode
        {
            get { return CharacterSet.UnescapeString(m_Postcode); }
        }

        public string City
        {
            get { return CharacterSet.UnescapeString(m_City); }
        }

        public string Address4
        {
            get { return CharacterSet.UnescapeString(m_Address4); }
        }

        public string Address3
        {
            get { return CharacterSet.UnescapeString(m_Address3); }
        }

        public string Address2
        {
            get { return CharacterSet.UnescapeString(m_Address2); }
        }

        public string Address1
        {
            get { return CharacterSet.UnescapeString(m_Address1); }
        }

        public string Name
        {
            get { return CharacterSet.UnescapeString(m_Name); }
        }

        public string Code
        {
            get { return m_Code; }
        }

        internal CusresReportSpoffNadSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
        }

        /// <summary>
        /// This parses and validates the segment
        /// </summary>
        /// <exception cref="EdiMessageException"></exception>
        /// <param name="segment"></param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // At least five components are needed: the tag, the qualifier, the party
            // identification composite, a name-and-address component that is skipped, and the
            // party name at index 4.
            var components = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 5);

            // Any other tag or qualifier is rejected, so this class cannot parse other NAD party
            // types.
            if (components[0].Trim() == "NAD" && components[1].Trim() == "CM")
            {
                // The party identification composite must have exactly three elements, and only
                // the first, the code, is kept.
                var datatraders = EdiSplitter.SplitElementExact(components[2], CharacterSet, 3);
                m_Code = datatraders[0].Trim();
                m_Name = components[4].Trim();

                if (components.Length > 5)
                {
                    // The street composite is split on its element separator. The first four parts
                    // become address lines, and any further parts are dropped.
                    var address = EdiSplitter.SplitElement(components[5], CharacterSet);
                    m_Address1 = address[0].Trim();
                    if (address.Length > 1)
                    {
                        m_Address2 = address[1].Trim();
                    }

                    if (address.Length > 2)
                    {
                        m_Address3 = address[2].Trim();
                    }

                    if (address.Length > 3)
                    {
                        m_Address4 = address[3].Trim();
                    }
                }

                // Following the NAD layout, index 6 is the city, index 7 (country subdivision) is
                // skipped, index 8 is the postcode and index 9 is the country.
                if (components.Length > 6)
                {
                    m_City = components[6].Trim();
                    // The checks are nested. A segment with eight components sets the city but
                    // leaves the postcode and country code null. A postcode is read only when
                    // there are nine or more.
                    if (components.Length > 8)
                    {
                        m_Postcode = components[8].Trim();
                        if (components.Length > 9)
                        {
                            m_CountryCode = components[9].Trim();
                        }
                    }
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
