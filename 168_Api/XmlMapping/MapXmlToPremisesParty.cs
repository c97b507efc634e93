/*
 * Copies a premises party's identity number, name, address and country from an XML fragment. The
 * country code is resolved to a stored entity, or to the null Country when the code is absent.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToPremisesParty : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToAPremisesParty(string xml, PremisesParty party, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = party.PersistenceManager;
            Errors = errors;
            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                return false;
            }

            var shippingPremisesCountryCode = GetStringValueFromXml(document, "countryCode");

            Country country;

            if (string.IsNullOrEmpty(shippingPremisesCountryCode))
            {
                country = PersistenceManager.GetNullEntity<Country>();
            }
            else
            {
                var countryQuery = CountryQueries.GetCountryByIsoCode(shippingPremisesCountryCode);

                country = GetEntityFromString<Country>(countryQuery, shippingPremisesCountryCode);
            }

            // Errors in the list after the country lookup stop the mapping before any party field
            // is written.
            if (Errors.Count > 0)
            {
                return false;
            }

            var identityNumber = GetStringValueFromXml(document, "identityNumber");
            var name = GetStringValueFromXml(document, "name");
            var street = GetStringValueFromXml(document, "street");
            var city = GetStringValueFromXml(document, "city");
            var postCode = GetStringValueFromXml(document, "postCode");

            // Every field is overwritten, so an element missing from the fragment replaces an
            // existing value with whatever GetStringValueFromXml returns for it.
            party.TradersIdentityNumber = identityNumber;
            party.Name = name;
            party.Street = street;
            party.City = city;
            party.PostCode = postCode;
            party.Country = country;

            return true;
        }
    }
}
