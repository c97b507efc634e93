/*
 * Resolves a country code from an XML fragment and appends an itinerary entry for that country to
 * a declaration header. Returns false when parsing, the lookup or the add does not succeed.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToItinerary : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToRoutingCountry(string xml, SadHeader sadHeader, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = sadHeader.PersistenceManager;
            Errors = errors;

            var document = ParseXml(xml);
            if (Errors.Count > 0)
            {
                return false;
            }

            var countryCode = GetStringValueFromXml(document, "code");

            var query = CountryQueries.GetCountryByIsoCode(countryCode);

            var country = GetEntityFromString<Country>(query, countryCode);

            // A code that resolves to the null Country entity ends the mapping without adding an
            // itinerary.
            if (BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                return false;
            }
            
            try
            {
                var itinerary = sadHeader.AddNewItinerary();
                itinerary.Country = country;
                return true;
            }
            catch (System.InvalidOperationException ie)
            {
                // Failures from adding the itinerary are recorded as an "Exception" error rather
                // than thrown.
                Errors.Add(new DeclarationMappingError("Exception", ie.Message));
                return false;
            }
        }
    }
}
