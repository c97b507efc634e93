/*
 * Adds one itinerary to the NCTS header for each EQD segment, numbering them from 0 in segment
 * order. It resolves each segment's country code to a Country entity.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    internal class EqdSegmentTranslator
    {
        public static void TranslateInteraries(NctsDeclaration declaration, IEnumerable<Cusdec96BEqdSegment> equipmentDetails)
        {
            var currentItinerary = 0;
            foreach (Cusdec96BEqdSegment item in equipmentDetails)
            {
                NctsItinerary itinerary = declaration.NctsDeclarationHeader.AddItinerary();
                itinerary.Country = GetCountry(declaration.PersistenceManager, item.CodedCountry);
                // The first segment gets 0, the second 1, and so on; three segments give 0, 1 and
                // 2.
                itinerary.ItineraryNumber = currentItinerary;
                currentItinerary++;
            }
        }

        private static Country GetCountry(PersistenceManager manager, string countryCode)
        {
            // the country code can be an ISO Country code (2-alpha) or an EU country Code
            var query = CountryQueries.GetCountryByEuCode(countryCode);
            var countryList = manager.GetEntities<Country>(query);
            // Any EU-code result other than exactly one, including duplicates, falls back to the
            // ISO lookup. That lookup must also find exactly one country, or the call throws.
            if (countryList.Count != 1)
            {
                query = CountryQueries.GetCountryByIsoCode(countryCode);
                countryList = manager.GetEntities<Country>(query);
                if (countryList.Count != 1)
                    throw new InvalidOperationException(string.Format("Invalid country code {0}", countryCode));
            }

            return countryList[0];
        }
    }
}
