/*
 * Adds one routing country to the message for each itinerary, in OrderedItineraries order, using
 * the country's ISO code.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class EqdSegmentPopulator
    {
        #region Internal Methods

        internal static void PopulateRoutingCountries(Cusdec015Message message, NctsDeclarationHeader header)
        {
            foreach (var itinerary in header.OrderedItineraries)
            {
                message.AddRoutingCountry(itinerary.Country.IsoCode);
            }
        }

        #endregion Internal Methods
    }
}
