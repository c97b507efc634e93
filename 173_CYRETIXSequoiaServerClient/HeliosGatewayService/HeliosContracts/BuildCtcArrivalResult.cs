/*
 * Holds a built ICtcArrival alongside a list of error messages. The constructor starts that list
 * empty rather than null, so callers can append at once.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class BuildCtcArrivalResult
    {
        public ICtcArrival Arrival { get; set; }
        public IList<string> Errors { get; set; }

        public BuildCtcArrivalResult()
        {
            Errors = new List<string>();
        }
    }
}
