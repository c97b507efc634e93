/*
 * Groups the declaration, arrival and unloading-remarks summaries attached to a movement.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class MovementRelatedSummaries
    {
        public IList<DeclarationSummary> Declarations { get; set; }

        public IList<ArrivalSummary> Arrivals { get; set; }

        public IList<UnloadingRemarksSummary> UnloadingRemarks { get; set; }

        /// <summary>
        /// Starts all three lists empty, so a response that omits them still yields empty lists
        /// rather than null.
        /// </summary>
        public MovementRelatedSummaries()
        {
            Declarations = new List<DeclarationSummary>();
            Arrivals = new List<ArrivalSummary>();
            UnloadingRemarks = new List<UnloadingRemarksSummary>();
        }
    }
}
