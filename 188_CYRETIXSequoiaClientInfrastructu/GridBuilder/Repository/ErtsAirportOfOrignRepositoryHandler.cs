/*
 * IATA airport lookup for ERTS origin airports. The base constructor's IATA settings stay, and
 * only the query and title are replaced afterwards.
 */
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class ErtsAirportOfOrignRepositoryHandler : IataPortCodeRepositoryHandler
    {
        public ErtsAirportOfOrignRepositoryHandler()
        {
            Query = UnLocationQueries.GetAirportOfOriginForErts();
            Title = Resources.IataLookupOriginTitle;
        }
    }
}
