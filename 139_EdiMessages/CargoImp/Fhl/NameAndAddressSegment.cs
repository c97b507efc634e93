/*
 * Holds a party's name, address and optional contact details and writes them as a four-line block
 * under the segment tag passed to the constructor. ValidateMandatoryProperties checks name,
 * street, place, country and post code. State is checked only inside BuildSegment and only when
 * present, so building can throw too. BuildSegment writes nothing when Name is blank. Contact
 * details are written, in the order added, at the end of the country line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class NameAndAddressSegment
    {
        public string Name { get; set; }
        public string Street { get; set; }
        public string Place { get; set; }
        public string State { get; set; }
        public string CountryCode { get; set; }
        public string PostCode { get; set; }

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

        /// <summary>
        /// Written first as the segment tag; it is set only by the constructor, so each instance
        /// keeps one tag.
        /// </summary>
        private readonly string m_SegmentIdentifier;
        private readonly IList<ContactDetails> m_ContactDetails;

        public NameAndAddressSegment(string segmentIdentifier)
        {
            m_SegmentIdentifier = segmentIdentifier;
            m_ContactDetails = new List<ContactDetails>();
        }

        internal void ValidateMandatoryProperties()
        {

            // Name and Street allow 1 to 35 upper-case letters, digits, spaces, hyphens or dots;
            // Place allows up to 17 and PostCode up to 9 of the same characters.
            RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,35}$", Name, "Name");

            RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,35}$", Street, "Street");

            RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,17}$", Place, "Place");

            // Unlike the other fields, the country code also accepts lower case.
            RegexLibrary.AssertValid("^[a-zA-Z]{2}$", CountryCode, "CountryCode");

            RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,9}$", PostCode, "PostCode");
        }

        internal void BuildSegment(StringBuilder message)
        {
            //When adding any new properties to this class please ensure that each property is
            // validated in the ValidateMandatoryProperties method as well as appended to the
            // message in this method please.
            if (string.IsNullOrWhiteSpace(Name))
            {
                // A blank name leaves out the whole segment, tag included, even when other fields
                // are set.
                return;
            }

            message.Append(m_SegmentIdentifier);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(Name);
            message.Append(Environment.NewLine);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(Street);
            message.Append(Environment.NewLine);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(Place);

            // State is checked here, not in ValidateMandatoryProperties, so a bad value throws
            // part-way, after the earlier lines are already in the builder.
            if (!string.IsNullOrEmpty(State))
            {
                RegexLibrary.AssertValid("^[A-Z0-9 \\-\\.]{1,9}$", State, "State");
                message.Append(CargoImpConstants.SeperatorSlash);
                message.Append(State);
            }

            message.Append(Environment.NewLine);
            message.Append(CargoImpConstants.SeperatorSlash);
            message.Append(CountryCode);

            // With country AB, post code 12345 and one contact (TE, 123), the last line is
            // /AB/12345/TE/123. Without a post code, an extra slash keeps the empty field, giving
            // /AB//TE/123.
            if (!string.IsNullOrEmpty(PostCode))
            {
                message.Append(CargoImpConstants.SeperatorSlash);
                // Only leading and trailing spaces are removed from the written text; the property
                // itself is left as it was.
                string postCode = PostCode.Trim();
                message.Append(postCode);

                if (m_ContactDetails != null && m_ContactDetails.Any())
                {
                    AppendContactDetails(message);
                }
            }
            else if (m_ContactDetails != null && m_ContactDetails.Any())
            {
                message.Append(CargoImpConstants.SeperatorSlash);
                AppendContactDetails(message);
            }

            message.Append(Environment.NewLine);
        }

        /// <summary>
        /// Each contact adds /identifier/number to the current line, in the order the contacts were
        /// added.
        /// </summary>
        private void AppendContactDetails(StringBuilder message)
        {
            foreach (ContactDetails contactDetails in m_ContactDetails)
            {
                message.Append(CargoImpConstants.SeperatorSlash);
                message.Append(contactDetails.ContactIdentifier);
                message.Append(CargoImpConstants.SeperatorSlash);
                message.Append(contactDetails.ContactNumber);
            }
        }

        /// <summary>
        /// Both values go through Check.ArgumentNotNullString before storing; duplicates are kept.
        /// </summary>
        public void AddContactDetails(string contactIdentifier, string contactNumber)
        {
            Check.ArgumentNotNullString(contactIdentifier, "contactIdentifier");
            Check.ArgumentNotNullString(contactNumber, "contactNumber");

            m_ContactDetails.Add(new ContactDetails(contactIdentifier, contactNumber));
        }
    }
}
