/*
 * Collects error messages from updating a CTC movement. The constructor starts Errors as an empty
 * list, so it is never null on a new result.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateCtcMovementResult
    {
        public IList<string> Errors { get; set; }

        public UpdateCtcMovementResult()
        {
            Errors = new List<string>();
        }
    }
}
