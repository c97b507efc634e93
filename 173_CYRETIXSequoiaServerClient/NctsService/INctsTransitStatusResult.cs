/*
 * Carries a transit's status text together with its local and movement reference numbers.
 */
namespace CYRETIX.Sequoia.Server.Client.NctsService
{
    public class NctsTransitStatus: INctsTransitStatus
    {
        public string TransitStatus { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }
    }
}
