/*
 * The domain-side result holds an ICtcMovement and an error list. The constructor initializes that
 * list empty instead of leaving it null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateCtcMovementResult
    {
        public ICtcMovement Movement { get; set; }
        public IList<string> Errors { get; set; }

        public CreateCtcMovementResult()
        {
            Errors = new List<string>();
        }
    }
}
