/*
 * Parses an incoming NAD segment with party qualifier WH into identity, name, up to four address
 * lines, city, postcode and country. Fields are filled only as far as the segment reaches, so
 * values it omits stay null. Name, address, city and postcode are kept in wire form and unescaped
 * when read, while identity and country code are returned as parsed.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
    using System;

    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusresReportWarehouseNadSegment : AbstractSegmentBase
    {
        private string m_IdentityCode;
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

        public string IdentityCode
        {
            get { return m_IdentityCode; }
        }

        internal CusresReportWarehouseNadSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // Elements are requested with a minimum of four; index 0 is the tag and index 1 the
            // party qualifier.
            var elements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 4);

            // Any other tag or qualifier is rejected with the same exception as empty input.
            if (elements[0].Trim() == "NAD" && elements[1].Trim() == "WH")
            {
                m_IdentityCode = elements[2].Trim();
                // Element 3 is skipped; the name comes from element 4.
                m_Name = elements[4].Trim();

                if (elements.Length > 5)
                {
                    // Element 5 holds the street as components, mapped in order to Address1
                    // through Address4; components past the fourth are ignored.
                    var address = EdiSplitter.SplitElement(elements[5], CharacterSet);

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

                // City is element 6, element 7 is skipped, postcode is element 8 and country
                // element 9, each read only when the segment reaches it; a segment of seven
                // elements sets City but leaves Postcode and CountryCode null.
                if (elements.Length > 6)
                {
                    m_City = elements[6].Trim();
                    if (elements.Length > 8)
                    {
                        m_Postcode = elements[8].Trim();

                        if (elements.Length > 9)
                        {
                            m_CountryCode = elements[9].Trim();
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
