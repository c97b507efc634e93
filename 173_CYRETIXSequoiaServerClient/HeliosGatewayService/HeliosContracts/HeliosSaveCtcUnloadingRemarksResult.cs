/*
 * Collects error messages from saving unloading remarks. The constructor starts Errors as an empty
 * list, so it is never null on a new result.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCtcUnloadingRemarksResult
    {
        public IList<string> Errors { get; set; }

        public SaveCtcUnloadingRemarksResult()
        {
            Errors = new List<string>();
        }
    }
}
