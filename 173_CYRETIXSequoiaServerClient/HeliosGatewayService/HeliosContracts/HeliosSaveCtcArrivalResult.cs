/*
 * Collects error messages from saving an arrival. The constructor starts Errors as an empty list.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCtcArrivalResult
    {
        public IList<string> Errors { get; set; }

        public SaveCtcArrivalResult()
        {
            Errors = new List<string>();
        }
    }
}
