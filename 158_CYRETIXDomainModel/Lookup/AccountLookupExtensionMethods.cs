/*
 * Maps account and account lookup records onto three party entity types (CDS, CTC and ICS), each
 * created through the supplied provider with the account id. Text fields are cut to fixed lengths
 * by SafeTrimStringLength. CDS and CTC postcodes are first stripped to letters, digits and spaces,
 * while ICS postcodes are only cut. The ICS mappings pick an identification number that does not
 * start with GB and spread up to three street lines over number, street and additional line
 * fields.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup
{
    public static class AccountLookupExtensionMethods
    {
        /// <summary>
        /// Limits are name 70, city 35, street 70 and postcode 9. A null or empty postcode leaves
        /// PostCode untouched, which also keeps RemoveNonAlphaNumericOrSpaceCharacters from
        /// iterating over null.
        /// </summary>
        public static ICdsDeclarationParty ConvertToCdsDeclarationParty(this IAccountLookup account, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cds = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(account.Id);
            cds.AssociatedAccountId = account.Id;
            cds.IdentificationNumber = account.Eori;
            cds.Name = SafeTrimStringLength(account.Name,70);
            cds.City = SafeTrimStringLength(account.City, 35);
            cds.Street = SafeTrimStringLength(account.Street, 70);
            if(!string.IsNullOrEmpty(account.PostCode)) cds.PostCode = SafeTrimStringLength(RemoveNonAlphaNumericOrSpaceCharacters(account.PostCode), 9);
            cds.Country = account.CountryCode;
            return cds;
        }

        /// <summary>
        /// Same mapping as the overload above, except that name and street limits can come from
        /// partyFieldLengthArgs.
        /// </summary>
        public static ICdsDeclarationParty ConvertToCdsDeclarationParty(this IAccountLookup account, IDomainEntitiesProvider domainEntitiesProvider, CdsPartyFieldLengthArgs partyFieldLengthArgs)
        {
            var cds = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>(account.Id);
            cds.AssociatedAccountId = account.Id;
            cds.IdentificationNumber = account.Eori;
            // A null args object, a null length or zero falls back to 70. Any other value goes
            // straight to SafeTrimStringLength, so for a non-empty string it must not be negative,
            // as Substring throws on a negative length.
            if (partyFieldLengthArgs == null || !partyFieldLengthArgs.NameLength.HasValue || partyFieldLengthArgs.NameLength == 0)
                cds.Name = SafeTrimStringLength(account.Name, 70);
            else cds.Name = SafeTrimStringLength(account.Name, partyFieldLengthArgs.NameLength.Value);
            cds.City = SafeTrimStringLength(account.City, 35);
            if (partyFieldLengthArgs == null || !partyFieldLengthArgs.StreetLength.HasValue || partyFieldLengthArgs.StreetLength == 0)
                cds.Street = SafeTrimStringLength(account.Street, 70);
            else cds.Street = SafeTrimStringLength(account.Street, partyFieldLengthArgs.StreetLength.Value);
            if (!string.IsNullOrEmpty(account.PostCode)) cds.PostCode = SafeTrimStringLength(RemoveNonAlphaNumericOrSpaceCharacters(account.PostCode), 9);
            cds.Country = account.CountryCode;
            return cds;
        }

        /// <summary>
        /// Like the CDS mapping, but it writes the EORI to TradersIdentityNumber, copies ShortCode
        /// and sets no associated account id.
        /// </summary>
        public static ICtcParty ConvertToCtcParty(this IAccountLookup account, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ctc = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>(account.Id);
            ctc.TradersIdentityNumber = account.Eori;
            ctc.Name = SafeTrimStringLength(account.Name, 70);
            ctc.City = SafeTrimStringLength(account.City, 35);
            ctc.Street = SafeTrimStringLength(account.Street, 70);
            if(!string.IsNullOrEmpty(account.PostCode)) ctc.PostCode = SafeTrimStringLength(RemoveNonAlphaNumericOrSpaceCharacters(account.PostCode), 9);
            ctc.ShortCode = account.ShortCode;
            ctc.Country = account.CountryCode;
            return ctc;
        }

        /// <summary>
        /// Reads address fields from the account's primary address rather than from flat fields on
        /// the record.
        /// </summary>
        public static IIcsParty ConvertToIcsParty(this IAccount account, int? typeOfPerson, IDomainEntitiesProvider domainEntitiesProvider)
        {
            return MapIcsParty(account, typeOfPerson, domainEntitiesProvider);
        }

        private static IIcsParty MapIcsParty(IAccount account, int? typeOfPerson, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ics = domainEntitiesProvider.CreateSequoiaEntity<IIcsParty>(account.Id);
            ics.AssociatedAccountId = account.Id;
            // Uses Eori unless it is empty or starts with GB in any case, and then falls back to
            // SecondaryEori if present. For example, Eori "gb123" with SecondaryEori "ABC456"
            // yields "ABC456". If neither qualifies, IdentificationNumber is left unset.
            if (!string.IsNullOrEmpty(account.Eori) && !account.Eori.StartsWith("GB", StringComparison.OrdinalIgnoreCase))
                ics.IdentificationNumber = account.Eori;
            else if (!string.IsNullOrEmpty(account.SecondaryEori))
                ics.IdentificationNumber = account.SecondaryEori;
            ics.ShortCode = account.ShortCode;
            ics.Name = SafeTrimStringLength(account.Name, 70);
            // A null typeOfPerson leaves TypeOfPerson at whatever value the new entity has.
            if (typeOfPerson.HasValue)
                ics.TypeOfPerson = typeOfPerson.Value;
            // Only the first address flagged primary is used. With none, city, street,
            // subdivision, postcode and country stay unset.
            var accountAddress = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            if (accountAddress != null)
            {
                ics.City = SafeTrimStringLength(accountAddress.City, 35);
                MapIcsPremisesAndStreet(accountAddress, ics);
                ics.SubDivision = SafeTrimStringLength(accountAddress.State, 35);
                if (!string.IsNullOrEmpty(accountAddress.PostCode))
                    ics.PostCode = SafeTrimStringLength(accountAddress.PostCode, 17);
                // Country is cut to its first two characters.
                ics.Country = SafeTrimStringLength(accountAddress.CountryCode, 2);
            }

            return ics;
        }
        
        /// <summary>
        /// Street1 always feeds Number, cut to 35. With only Street1, it also feeds Street.
        /// Otherwise Street2 feeds Street and, when present, Street3 feeds StreetAdditionalLine,
        /// each cut to 70. When Street3 is set, Street2 is copied even if blank.
        /// </summary>
        private static void MapIcsPremisesAndStreet(IAccountAddress accountAddress, IIcsParty icsParty)
        {
            if (string.IsNullOrWhiteSpace(accountAddress.Street3)) //At most = 2, otherwise we wouldn't hit this code
            {
                if (string.IsNullOrWhiteSpace(accountAddress.Street2)) //Only have a street1
                {
                    icsParty.Number = SafeTrimStringLength(accountAddress.Street1, 35);
                    icsParty.Street = SafeTrimStringLength(accountAddress.Street1, 70);
                }
                else //Have street1 and 2
                {
                    icsParty.Number = SafeTrimStringLength(accountAddress.Street1, 35);
                    icsParty.Street = SafeTrimStringLength(accountAddress.Street2, 70);
                }
            }
            else
            {
                icsParty.Number = SafeTrimStringLength(accountAddress.Street1, 35);
                icsParty.Street = SafeTrimStringLength(accountAddress.Street2, 70);
                icsParty.StreetAdditionalLine = SafeTrimStringLength(accountAddress.Street3, 70);
            }
        }

        /// <summary>
        /// Flat-field counterpart of the IAccount mapping: address values come straight from the
        /// lookup record, and TypeOfPerson is never set.
        /// </summary>
        public static IIcsParty ConvertToIcsParty(this IAccountLookup account, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ics = MapIcsParty(account, domainEntitiesProvider);
            return ics;
        }

        /// <summary>
        /// Entity id and associated account id both come from account.Id.
        /// </summary>
        private static IIcsParty MapIcsParty(IAccountLookup account, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ics = domainEntitiesProvider.CreateSequoiaEntity<IIcsParty>(account.Id);
            ics.AssociatedAccountId = account.Id;
            if (!string.IsNullOrEmpty(account.Eori) && !account.Eori.StartsWith("GB", StringComparison.OrdinalIgnoreCase))
                ics.IdentificationNumber = account.Eori;
            else if (!string.IsNullOrEmpty(account.SecondaryEori))
                ics.IdentificationNumber = account.SecondaryEori;
            ics.ShortCode = account.ShortCode;
            ics.Name = SafeTrimStringLength(account.Name, 70);
            ics.City = SafeTrimStringLength(account.City, 35);
            MapIcsPremisesAndStreet(account, ics);
            ics.SubDivision = SafeTrimStringLength(account.State, 35);
            if (!string.IsNullOrEmpty(account.PostCode)) ics.PostCode = SafeTrimStringLength(account.PostCode, 17);
            ics.Country = SafeTrimStringLength(account.CountryCode, 2);
            return ics;
        }

        /// <summary>
        /// Same split as the address version, with Street standing in for Street1.
        /// </summary>
        private static void MapIcsPremisesAndStreet(IAccountLookup account, IIcsParty icsParty)
        {
            if (string.IsNullOrWhiteSpace(account.Street3)) //At most = 2, otherwise we wouldn't hit this code
            {
                if (string.IsNullOrWhiteSpace(account.Street2)) //Only have a street1
                {
                    icsParty.Number = SafeTrimStringLength(account.Street, 35);
                    icsParty.Street = SafeTrimStringLength(account.Street, 70);
                }
                else //Have street1 and 2
                {
                    icsParty.Number = SafeTrimStringLength(account.Street, 35);
                    icsParty.Street = SafeTrimStringLength(account.Street2, 70);
                }
            }
            else
            {
                icsParty.Number = SafeTrimStringLength(account.Street, 35);
                icsParty.Street = SafeTrimStringLength(account.Street2, 70);
                icsParty.StreetAdditionalLine = SafeTrimStringLength(account.Street3, 70);
            }
        }

        /// <summary>
        /// Keeps letters, digits (including non-Latin ones, per char.IsLetterOrDigit) and spaces,
        /// then trims the ends, so " SW1A-1AA! " becomes "SW1A1AA". Cleaning runs before the
        /// 9-character cut, so dropped symbols do not use up the limit.
        /// </summary>
        private static string RemoveNonAlphaNumericOrSpaceCharacters(string stringToManipulate)
        {
            var returnString = new StringBuilder();
            foreach (var character in stringToManipulate)
            {
                if (char.IsLetterOrDigit(character) || character == ' ') //#3108 spaces should be allowed
                    returnString.Append(character);
            }
            return returnString.ToString().Trim();
        }

        /// <summary>
        /// Returns null or empty input unchanged and cuts longer strings to the limit. A string
        /// exactly at the limit is returned whole through Substring.
        /// </summary>
        private static string SafeTrimStringLength(string stringToTrim, int lengthToTrim)
        {
            if (string.IsNullOrEmpty(stringToTrim)) return stringToTrim;
            return stringToTrim.Length < lengthToTrim ? stringToTrim : stringToTrim.Substring(0, lengthToTrim);
        }
    }
}
