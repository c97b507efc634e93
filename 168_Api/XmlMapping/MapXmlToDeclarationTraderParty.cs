/*
 * Fills a declaration party from an XML fragment, choosing between the fragment's own address and
 * the primary address of a linked account. The country code and optional short code are resolved
 * to stored entities first. A short code matching one live account links it to the party, while
 * several matches fail the mapping. With an account linked, an incomplete address is replaced
 * wholesale by the account's primary address, and the account's Eori can stand in for a missing
 * trader number. Without an account, the fragment's values are copied as given.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToDeclarationTraderParty : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToDeclarationParty(string xml, PersistenceManager manager, IDeclarationParty party, IList<DeclarationMappingError> errors, bool mapEoriFromCrmAccount)
        {
            PersistenceManager = manager;
            Errors = errors;
            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                return false;
            }

            var countryCode = GetStringValueFromXml(document, "countryCode");

            Country country;

            // An absent country code maps to the null Country entity rather than a lookup.
            if (!string.IsNullOrEmpty(countryCode))
            {
                var query = CountryQueries.GetCountryByIsoCode(countryCode);
                country = GetEntityFromString<Country>(query, countryCode);
            }
            else
            {
                country = PersistenceManager.GetNullEntity<Country>();
            }

            var shortCode = GetStringValueFromXml(document, "shortCode");

            if (!string.IsNullOrEmpty(shortCode))
            {
                var query = AccountQueries.GetLiveAccountsByShortCode(shortCode);

                var accounts = PersistenceManager.GetEntities<Account>(query);

                // Two or more live accounts for one short code are ambiguous, so the mapping fails
                // instead of picking one.
                if (accounts.Count > 1)
                {
                    Errors.Add(new DeclarationMappingError("AccountLookupError", string.Format(Resources.MultipleAccountsErrorMessage, shortCode)));
                }

                // Any error in the list here, including one just added, ends the mapping before
                // the party is changed.
                if(Errors.Count > 0)
                {
                    return false;
                }

                // No matching account leaves party.Account as it was, so an account set before
                // this call still drives the branch below.
                if (accounts.Count == 1)
                {
                    party.Account = accounts[0];
                }
            }

            var traderNumber = GetStringValueFromXml(document, "traderIdentityNumber");
            var traderName = GetStringValueFromXml(document, "name");
            var traderStreet = GetStringValueFromXml(document, "street");
            var traderCity = GetStringValueFromXml(document, "city");
            var traderPostCode = GetStringValueFromXml(document, "postCode");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(party.Account))
            {
                if (ShouldUseCrmAccountPrimaryAddress(traderName, traderStreet, traderCity, traderPostCode))
                {
                    PopulateAddressFromCrmAccountPrimaryAddress(party);
                }
                else
                {
                    PopulateAdressFromPayload(party, traderName, traderStreet, traderCity, traderPostCode, country);
                }

                // Example: an empty traderIdentityNumber with mapEoriFromCrmAccount true takes the
                // account's Eori; with the flag false the empty value is stored.
                party.TraderIdentityNumber = string.IsNullOrEmpty(traderNumber) && mapEoriFromCrmAccount ? party.Account.Eori : traderNumber;
            }
            else
            {
                party.TraderIdentityNumber = traderNumber;
                PopulateAdressFromPayload(party, traderName, traderStreet, traderCity, traderPostCode, country);
            }
            
            return true;
        }

        private static void PopulateAdressFromPayload(IDeclarationParty party, string name, string street, string city, string postCode, Country country)
        {
            party.Name = name;
            party.Street = street;
            party.City = city;
            party.PostCode = postCode;
            party.Country = country;
        }

        /// <summary>
        /// The account's name and primary address replace all five fields, including Country, so
        /// the country from the fragment is ignored.
        /// </summary>
        private static void PopulateAddressFromCrmAccountPrimaryAddress(IDeclarationParty party)
        {
            party.Name = party.Account.Name;
            party.Street = party.Account.PrimaryAddress.Street1;
            party.City = party.Account.PrimaryAddress.City;
            party.PostCode = party.Account.PrimaryAddress.PostCode;
            party.Country = party.Account.PrimaryAddress.Country;
        }

        /// <summary>
        /// True when any one of the four fields is empty, e.g. name "A", street "", city "B",
        /// postCode "C" gives true. The address is therefore taken wholly from either the fragment
        /// or the account, never a mix.
        /// </summary>
        private static bool ShouldUseCrmAccountPrimaryAddress(string name, string street, string city, string postCode)
        {
            return string.IsNullOrEmpty(name)
                   || string.IsNullOrEmpty(street)
                   || string.IsNullOrEmpty(city)
                   || string.IsNullOrEmpty(postCode);
        }
    }
}
