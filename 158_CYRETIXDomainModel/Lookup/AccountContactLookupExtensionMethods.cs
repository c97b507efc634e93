/*
 * Turns an account contact's email, telephone and mobile into a list of communication entities,
 * one for each non-blank value, in that order. Phone numbers are first reduced to a plus-prefixed
 * digit string, and every identifier is cut to 512 characters. Telephone and mobile are tagged
 * with the same type code.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup
{
    public static class AccountContactLookupExtensionMethods
    {
        public static List<IIcsPartyCommunication> MapIcsContactDetails(this IAccountContactLookup accountContact,  IDomainEntitiesProvider domainEntitiesProvider)
        {
            var communicationDetails = new List<IIcsPartyCommunication>();
            if (!string.IsNullOrWhiteSpace(accountContact.Email))
            {
                var emailComms = domainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();
                emailComms.Type = "EM";
                emailComms.Identifier = SafeTrimStringLength(accountContact.Email, 512);
                communicationDetails.Add(emailComms);
            }

            if (!string.IsNullOrWhiteSpace(accountContact.Telephone))
            {
                var landlineComms = domainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();
                landlineComms.Type = "TE";
                landlineComms.Identifier = SafeTrimStringLength(ContactNumberToE164Format(accountContact.Telephone), 512);
                communicationDetails.Add(landlineComms);
            }

            if (!string.IsNullOrWhiteSpace(accountContact.Mobile))
            {
                var mobileComms = domainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();
                mobileComms.Type = "TE";
                mobileComms.Identifier = SafeTrimStringLength(ContactNumberToE164Format(accountContact.Mobile), 512);
                communicationDetails.Add(mobileComms);
            }

            return communicationDetails;
        }

        /// <summary>
        /// Returns null or empty input unchanged, keeps strings shorter than the limit, and
        /// otherwise keeps the first lengthToTrim characters.
        /// </summary>
        private static string SafeTrimStringLength(string stringToTrim, int lengthToTrim)
        {
            if (string.IsNullOrEmpty(stringToTrim)) return stringToTrim;
            return stringToTrim.Length < lengthToTrim ? stringToTrim : stringToTrim.Substring(0, lengthToTrim);
        }

        /// <summary>
        /// Example: "(020) 7946 0000" keeps the digits 02079460000, swaps the leading 0 for 44 and
        /// returns +442079460000, while "0044 20..." first drops the 00. Blank input returns an
        /// empty string, but input with no digits returns just "+".
        /// </summary>
        public static string ContactNumberToE164Format(string input)
        {
            if(string.IsNullOrWhiteSpace(input)) return string.Empty;

            var e164Format = Regex.Replace(input, @"\D", "");
            if (e164Format.StartsWith("00")) e164Format = e164Format.Substring(2);
            if (e164Format.StartsWith("0")) e164Format = "44" + e164Format.Substring(1);
            // Caps the digits at 15, the E.164 maximum.
            if (e164Format.Length > 15) e164Format = e164Format.Substring(0, 15);
            return "+" + e164Format;
        }
    }
}
