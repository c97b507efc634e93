/*
 * Holds just an error list. It is created empty in the constructor, so it is not null unless
 * reassigned through the setter.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CancelCtcMovementResult
    {
        public IList<string> Errors { get; set; }

        public CancelCtcMovementResult()
        {
            Errors = new List<string>();
        }
    }
}
