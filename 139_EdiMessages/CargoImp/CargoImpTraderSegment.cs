/*
 * Holds a shipper or consignee name-and-address block plus any number of contact entries, and
 * renders them as slash-prefixed lines for a CargoIMP message. Every text setter upper-cases with
 * the invariant culture and keeps null as null. BuildLine validates through PropertyValidator,
 * then writes the name, the street, the place with an optional state, and the country with an
 * optional postcode. The contact sections follow in the order they were added.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;
using System.Globalization;
using CYRETIX.Common;
using System.Collections.ObjectModel;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp
{
    /// <summary>
    /// This class represents the CargoIMP shipper and consignee segment.
    /// </summary>
    [Serializable()]
    public class CargoImpTraderSegment : ICargoImpSegment
    {       
        private string m_Name;
        /// <summary>
        /// The pattern only limits characters to letters, digits, dot, hyphen and space, and it
        /// also matches an empty string. The 1 to 35 length limit comes from the separate length
        /// attribute.
        /// </summary>
        [ValidRegexAttribute("^[0-9A-Za-z.\\- ]*$")]
        [ValidStringLength(1, 35)]
        public string Name
        {
            get 
            { 
                return m_Name;
            }
            set 
            {
                // Upper-casing happens on set, so it precedes validation; for example, acme ltd is
                // stored as ACME LTD.
                m_Name = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null;
            }
        }

        private string m_StreetAddress;
        [ValidRegexAttribute("^[0-9A-Za-z.\\- ]*$")]
        [ValidStringLength(1, 35)]
        public string StreetAddress
        {
            get 
            { 
                return m_StreetAddress;
            }
            set
            {
                m_StreetAddress = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null;
            }
        }

        private string m_Place;
        [ValidRegexAttribute("^[0-9A-Za-z.\\- ]*$")]
        [ValidStringLength(1, 17)]
        public string Place
        {
            get 
            { 
                return m_Place;
            }
            set
            {
                m_Place = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null;
            }
        }

        private string m_State;
        /// <summary>
        /// Unlike the fields above, this pattern itself demands one to nine characters, and the
        /// postcode uses the same rule.
        /// </summary>
        [ValidRegexAttribute("^[0-9A-Za-z.\\- ]{1,9}$", true)]
        public string State
        {
            get 
            { 
                return m_State;
            }
            set
            {
                m_State = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null;
            }
        }

        private string m_CountryCode;
        [ValidRegexAttribute("^[a-zA-Z]{2}$", true)]
        public string CountryCode
        {
            get 
            { 
                return m_CountryCode;
            }
            set
            {
                m_CountryCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null;
            }
        }

        private string m_PostCode;
        [ValidRegexAttribute("^[0-9A-Za-z.\\- ]{1,9}$", true)]
        public string Postcode
        {
            get 
            { 
                return m_PostCode;
            }
            set
            {
                m_PostCode = value != null ? value.ToUpper(CultureInfo.InvariantCulture) : null;
            }
        }

        /// <summary>
        /// Insertion-ordered backing list; callers can only add to it through AddContactDetails.
        /// </summary>
        private Collection<CargoImpContactDetails> m_ContactDetails = new Collection<CargoImpContactDetails>();
        public ReadOnlyCollection<CargoImpContactDetails> ContactDetails
        {          
            // Builds a new read-only wrapper on every call. The wrapper views the live list rather
            // than a copy, so a held wrapper shows contacts added later but cannot change them.
            get { return new ReadOnlyCollection<CargoImpContactDetails>(m_ContactDetails); }
        }

        internal CargoImpTraderSegment() { }
        
        /// <summary>
        /// Adds the contact details.
        /// </summary>
        /// <param name="contactIdentifier">The contact identifier.</param>
        /// <param name="contactNumber">The contact number.</param>
        public void AddContactDetails(string contactIdentifier, string contactNumber)
        {
            m_ContactDetails.Add(new CargoImpContactDetails(contactIdentifier, contactNumber));
        }
        
        public void ParseLine(string lineToParse)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public virtual string BuildLine()
        {                      
            PropertyValidator.Validate(this);

            // Name and street each take a whole line. The place line gets /STATE only when a state
            // is set, and the country line gets /POSTCODE only when a postcode is set. For
            // example: /ACME LTD, /1 MAIN ST, /LONDON, /GB/EC1A 1BB.
            StringBuilder sb = new StringBuilder("/" + m_Name + Environment.NewLine);
            sb.Append("/" + m_StreetAddress + Environment.NewLine);
            
            sb.Append("/" + m_Place);
            if (!string.IsNullOrEmpty(m_State))
            {
                sb.Append("/" + m_State);
            }
            sb.Append(Environment.NewLine);
            
            // No newline is written after the country line, so the first contact section's text
            // follows it directly.
            sb.Append("/" + m_CountryCode);
            
            if (!string.IsNullOrEmpty(m_PostCode))
            {
                sb.Append("/" + m_PostCode);
            }       

            foreach (CargoImpContactDetails c in m_ContactDetails)
            {
                // With no contacts, the output ends right after the country or postcode.
                sb.Append(c.BuildSection());
            }

            return sb.ToString();
        }
    }
}
