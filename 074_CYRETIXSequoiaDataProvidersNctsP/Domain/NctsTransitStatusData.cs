/*
 * Carries the transit status text of one movement, with its local and movement reference numbers,
 * as plain strings.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    public class NctsTransitStatusData : INctsTransitStatusData
    {
        public string TransitStatus { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
    }
}
