/*
 * Collects error messages from updating an arrival template. The constructor starts Errors as an
 * empty list, so it is never null on a new result.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateArrivalTemplateResult
    {
        public IList<string> Errors { get; set; }

        public UpdateArrivalTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
