/*
 * Copies an account's identity, names and address into a stock party, truncating each text field
 * to a fixed maximum length and resolving the country through the lookup service by ISO code. Both
 * mapping methods run the same truncation helper and the same country query, taking their data
 * from a full account or from an account lookup.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing
{
    public static class StockPartyExtensionMethods
    {
        public static void MapFromAccount(this IStockParty stockParty, IAccount account, ISequoiaEntityLookupService lookupService)
        {
            stockParty.AccountId = account.Id;
            stockParty.Eori = account.Eori;
            stockParty.ShortCode = SanitizeStringLength(account.ShortCode, 35);
            stockParty.Name = SanitizeStringLength(account.Name, 35);
            // The first address flagged as primary is used. If there is none, the method returns
            // after setting the id, EORI, short code and name, and the party's address fields and
            // country keep whatever values they already had.
            var address = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            if (address == null)
                return;

            stockParty.Street = SanitizeStringLength(address.Street1, 35);
            stockParty.City = SanitizeStringLength(address.City, 35);
            stockParty.State = SanitizeStringLength(address.State, 35);
            stockParty.PostCode = SanitizeStringLength(address.PostCode, 9);
            // The filter text is built from the address's country code, so a code of GB gives the
            // query "IsoCode = 'GB'".
            stockParty.Country = lookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", address.CountryCode));
        }

        public static void MapFromAccountLookup(this IStockParty stockParty, IAccountLookup accountLookup, ISequoiaEntityLookupService lookupService)
        {
            stockParty.AccountId = accountLookup.Id;
            stockParty.Eori = accountLookup.Eori;
            stockParty.ShortCode = SanitizeStringLength(accountLookup.ShortCode, 35);
            stockParty.Name = SanitizeStringLength(accountLookup.Name, 35);
            stockParty.Street = SanitizeStringLength(accountLookup.Street, 35);
            stockParty.City = SanitizeStringLength(accountLookup.City, 35);
            stockParty.State = SanitizeStringLength(accountLookup.State, 35);
            stockParty.PostCode = SanitizeStringLength(accountLookup.PostCode, 9);
            stockParty.Country = lookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", accountLookup.CountryCode));
        }

        /// <summary>
        /// Null or empty input becomes an empty string, so mapped fields are never null. Longer
        /// text is cut to its first length characters: "ABCDEFGHIJ" with length 9 gives
        /// "ABCDEFGHI".
        /// </summary>
        private static string SanitizeStringLength(string stringToSanitize, int length)
        {
            if (string.IsNullOrEmpty(stringToSanitize))
                return string.Empty;

            return stringToSanitize.Length > length ? stringToSanitize.Substring(0, length) : stringToSanitize;
        }
    }
}
