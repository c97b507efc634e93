/*
 * Adds each itinerary's country, by ISO code, to the export declaration's routingCountries in
 * itinerary order; existing entries stay, and a repeated country is added again.
 */
using FensaFen.Persistence;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapRoutesToDeclarationObjectGraph
	{
        internal static void MapRoutes(Ids.exportDeclaration declaration, ReadOnlyEntityList<Itinerary> itineraries)
        {
            foreach (Itinerary itinerary in itineraries)
            {
                declaration.routingCountries.Add(
                    new Ids.country
                    {
                        code = itinerary.Country.IsoCode
                    });
            }
        }
	}
}
