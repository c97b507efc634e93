/*
 * Holds only an error list, which the constructor initializes empty rather than leaving null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCtcArrivalResult
    {
        public IList<string> Errors { get; set; }

        public DeleteCtcArrivalResult()
        {
            Errors = new List<string>();
        }
    }
}
