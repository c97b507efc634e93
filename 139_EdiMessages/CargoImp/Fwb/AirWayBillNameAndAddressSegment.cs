/*
 * Writes a name-and-address block of an FWB into a StringBuilder, headed by a line identifier
 * fixed at construction. Address fields are set through properties. Contact pairs go through
 * AddContactDetails into a list created on first use. BuildSegment turns all of these into five
 * lines, so contacts must be added before it is called to appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb
{
    [Serializable]
    public class AirWayBillNameAndAddressSegment
    {
        /// <summary>
        /// Null until the first contact is added; this type sets no limit on how many contacts
        /// there can be.
        /// </summary>
        private IList<ContactDetails> m_ContactDetails;
        private readonly string m_LineIdentifier;

        public string AccountNumber { get; set; }
        public string Name { get; set; }
        public string StreetAddress { get; set; }
        public string Place { get; set; }
        public string StateProvince { get; set; }
        public string IsoCountryCode { get; set; }
        public string PostCode { get; set; }

        public AirWayBillNameAndAddressSegment(string lineIdentifier)
        {
            m_LineIdentifier = lineIdentifier;
        }

        /// <summary>
        /// Writes "identifier[/account]", "/name", "/street", "/place[/state]" and "/country[/post
        /// code][/contacts]" as separate lines. Optional parts add their slash only when present,
        /// while empty required fields still leave a lone slash.
        /// </summary>
        internal void BuildSegment(StringBuilder message)
        {
            message.Append(m_LineIdentifier);
            if (!String.IsNullOrEmpty(AccountNumber))
            {
                message.Append("/");
                message.Append(AccountNumber);
            }
            message.Append(Environment.NewLine);
            message.Append("/");
            message.Append(Name);
            message.Append(Environment.NewLine);
            message.Append("/");
            message.Append(StreetAddress);
            message.Append(Environment.NewLine);
            message.Append("/");
            message.Append(Place);
            if (!String.IsNullOrEmpty(StateProvince))
            {
                message.Append("/");
                message.Append(StateProvince);
            }
            message.Append(Environment.NewLine);
            message.Append("/");
            message.Append(IsoCountryCode);
            if (!String.IsNullOrEmpty(PostCode))
            {
                message.Append("/");
                // Only the post code is trimmed; every other field is written exactly as given.
                var post = PostCode.Trim();
                message.Append(post);
                if (m_ContactDetails != null && m_ContactDetails.Any())
                {
                    AppendContactDetails(message);
                }
            }
            else if (m_ContactDetails != null && m_ContactDetails.Any())
            {
                // With no post code, an extra slash keeps its empty slot so contacts stay in the
                // same position. Example: country GB with contact (TE, 123) gives "/GB//TE/123";
                // adding post code AB1 gives "/GB/AB1/TE/123".
                message.Append("/");
                AppendContactDetails(message);
            }
            message.Append(Environment.NewLine);
        }

        public void AddContactDetails(string contactIdentifier, string contactNumber)
        {
            Check.ArgumentNotNullString(contactIdentifier, "contactIdentifier");
            Check.ArgumentNotNullString(contactNumber, "contactNumber");

            if (m_ContactDetails == null)
            {
                m_ContactDetails = new List<ContactDetails>();
            }

            m_ContactDetails.Add(new ContactDetails(contactIdentifier, contactNumber));
        }

        /// <summary>
        /// Writes every contact as "/identifier/number" on the current line with no line break;
        /// BuildSegment ends the line afterwards.
        /// </summary>
        private void AppendContactDetails(StringBuilder message)
        {
            foreach (var contactDetails in m_ContactDetails)
            {
                message.Append("/");
                message.Append(contactDetails.ContactIdentifier);
                message.Append("/");
                message.Append(contactDetails.ContactNumber);
            }
        }

        #region internal types

        private class ContactDetails
        {
            public ContactDetails(string contactIdentifier, string contactNumber)
            {
                ContactIdentifier = contactIdentifier;
                ContactNumber = contactNumber;
            }

            public string ContactIdentifier { get; private set; }
            public string ContactNumber { get; private set; }
        }

        #endregion
    }
}
