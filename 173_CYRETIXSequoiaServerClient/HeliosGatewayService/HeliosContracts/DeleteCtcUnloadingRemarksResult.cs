/*
 * Holds only an error list, which the constructor initializes empty so callers can add messages
 * straight away.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCtcUnloadingRemarksResult
    {
        public IList<string> Errors { get; set; }

        public DeleteCtcUnloadingRemarksResult()
        {
            Errors = new List<string>();
        }
    }
}
