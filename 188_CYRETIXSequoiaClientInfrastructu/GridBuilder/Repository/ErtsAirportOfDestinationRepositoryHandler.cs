/*
 * IATA airport lookup limited to ERTS destination airports. The base IATA settings stay; the query
 * and title are replaced after the base constructor has set them.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class ErtsAirportOfDestinationRepositoryHandler : IataPortCodeRepositoryHandler
    {
        public ErtsAirportOfDestinationRepositoryHandler()
        {
            Query = UnLocationQueries.GetAirportOfDestinationForErts();
            Title = Resources.IataLookupDestinationTitle;
        }
    }
}
